# Registers the SRM component (which provides the SrmService) and then the SRM commands component.
$coreService = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
$coreService.OnImportModule('EvteTo.VimAutomation.Srm.Impl.V1.SrmComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Srm.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Srm.Commands.SrmCommandsComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Srm.Commands.dll'))
