# Module manifest of the Mirage cmdlets; the component service is loaded by MirageComponentServiceFactory.
@{
   RootModule = 'EvteTo.Mirage.Commands.dll'
   ModuleVersion = '1.0.0'
   GUID = '4136a826-7db6-499c-bd5c-b3440c6d02cf'
   Description = 'Mirage cmdlets'
   PowerShellVersion = '7.6'
   CmdletsToExport = '*'
}
