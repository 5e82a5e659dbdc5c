# Registers the NSX-T component (which provides the NsxtCoreService), then the NSX-T commands component.
$coreService = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
$coreService.OnImportModule('EvteTo.VimAutomation.Cis.Nsxt.Impl.V1.NsxtComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Cis.Nsxt.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Cis.Nsxt.Commands.NsxtCommandsComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Cis.Nsxt.Commands.dll'))
