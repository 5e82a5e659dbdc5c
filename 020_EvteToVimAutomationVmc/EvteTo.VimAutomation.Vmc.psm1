# Registers the common OAuth component (which provides the CommonOAuthService the VMC component
# requires), then the VMC component (VmcCoreService) and the VMC commands component.
$coreService = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
$coreService.OnImportModule('EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication.CommonOAuthComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Vmc.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Vmc.Impl.V1.VmcComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Vmc.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Vmc.Commands.VmcCommandsComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Vmc.Commands.dll'))
