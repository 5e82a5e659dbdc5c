# Registers the CIS component (which provides the CisCoreService), then the CIS commands component that requires it.
$coreService = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
$coreService.OnImportModule('EvteTo.VimAutomation.Cis.Core.Impl.V1.CisComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Cis.Core.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Cis.Core.Commands.CisCommandsComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Cis.Core.Commands.dll'))
