# Module manifest of the CIS cmdlets; importing it registers the CIS components with the core service.
@{
   RootModule = 'EvteTo.VimAutomation.Cis.Core.Commands.psm1'
   NestedModules = @('EvteTo.VimAutomation.Cis.Core.Commands.dll')
   ModuleVersion = '1.0.0'
   GUID = 'b975f4bb-5b16-4ff6-bf09-94ab29faf7f5'
   Description = 'CIS cmdlets'
   PowerShellVersion = '7.6'
   RequiredAssemblies = @('EvteTo.VimAutomation.Sdk.Interop.dll')
   CmdletsToExport = '*'
}
