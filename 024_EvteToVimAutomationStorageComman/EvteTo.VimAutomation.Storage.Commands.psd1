# Module manifest of the Storage cmdlets; importing it registers the Storage components with the core service.
@{
   RootModule = 'EvteTo.VimAutomation.Storage.Commands.psm1'
   NestedModules = @('EvteTo.VimAutomation.Storage.Commands.dll')
   ModuleVersion = '1.0.0'
   GUID = '31035e03-d3c6-480c-bf91-b7b2d951e7b4'
   Description = 'Storage cmdlets (vSAN, SPBM, CNS, VDisk, KMS, ...)'
   PowerShellVersion = '7.6'
   RequiredAssemblies = @('EvteTo.VimAutomation.Sdk.Interop.dll', 'EvteTo.VimAutomation.ViCore.Interop.dll', 'EvteTo.Spbm.Views.dll', 'EvteTo.Vsan.Views.dll')
   CmdletsToExport = '*'
}
