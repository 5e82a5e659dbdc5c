# Module manifest of the VMC cmdlets; importing it registers the VMC components with the core service.
@{
   RootModule = 'EvteTo.VimAutomation.Vmc.psm1'
   NestedModules = @('EvteTo.VimAutomation.Vmc.Commands.dll')
   ModuleVersion = '1.0.0'
   GUID = 'c2b7e6a1-4f3d-4b8e-9a15-7d0c3e5f2a91'
   Description = 'VMC cmdlets'
   PowerShellVersion = '7.6'
   RequiredAssemblies = @('EvteTo.VimAutomation.Sdk.Interop.dll')
   CmdletsToExport = '*'
}
