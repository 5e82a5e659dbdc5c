# Registers the Storage component (which provides the StorageCoreService), then the Storage commands component that requires it.
$coreService = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
$coreService.OnImportModule('EvteTo.VimAutomation.Storage.Impl.V1.StorageComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Storage.Impl.dll'))
$coreService.OnImportModule('EvteTo.VimAutomation.Storage.Commands.StorageCommandsComponentImpl', (Join-Path $PSScriptRoot 'EvteTo.VimAutomation.Storage.Commands.dll'))
