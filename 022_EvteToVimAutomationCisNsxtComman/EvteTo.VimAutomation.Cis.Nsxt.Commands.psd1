# Module manifest of the NSX-T cmdlets; importing it registers the NSX-T components with the core service.
@{
   RootModule = 'EvteTo.VimAutomation.Cis.Nsxt.Commands.psm1'
   NestedModules = @('EvteTo.VimAutomation.Cis.Nsxt.Commands.dll')
   ModuleVersion = '1.0.0'
   GUID = '66051e17-b127-4032-af22-7003e32003ad'
   Description = 'NSX-T cmdlets'
   PowerShellVersion = '7.6'
   RequiredAssemblies = @('EvteTo.VimAutomation.Sdk.Interop.dll')
   CmdletsToExport = '*'
}
