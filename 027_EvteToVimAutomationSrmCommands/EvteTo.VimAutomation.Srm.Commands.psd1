# Module manifest of the SRM commands; importing it registers the SRM components with the core service.
@{
   RootModule = 'EvteTo.VimAutomation.Srm.Commands.psm1'
   ModuleVersion = '1.0.0'
   GUID = '690edfd5-ee95-4500-a2c5-42618cf4b56a'
   Description = 'SRM commands'
   PowerShellVersion = '7.6'
   RequiredAssemblies = @('EvteTo.VimAutomation.Sdk.Interop.dll', 'EvteTo.VimAutomation.Srm.Views.dll')
   CmdletsToExport = '*'
}
