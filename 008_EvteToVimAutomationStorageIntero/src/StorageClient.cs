/*
 * StorageClient groups the per-feature services (Spbm, Sms, IO filter, vSAN, NFS, virtual disk,
 * encryption, Cns) with the VIAutomation client and a separate VimClient. StorageObjectCoreInterop
 * lets a storage object return the StorageClient it belongs to.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.Vim;


namespace EvteTo.VimAutomation.Storage.Interop.V1
{
    public interface StorageClient
    {
        VIAutomation VIClient { get; }

        SpbmViewService SpbmViewService { get; }

        SpbmProfileService SpbmProfileService { get; }

        SpbmComplianceService SpbmComplianceService { get; }

        SpbmPlacementSolverService SpbmPlacementSolverService { get; }

        SmsStorageService SmsStorageService { get; }

        VAIOFilterService IOFilterService { get; }

        VsanService VsanService { get; }

        VsanViewService VsanViewService { get; }

        NfsService NfsService { get; }

        /// <summary>
        /// Reference to the vCenter server's VIM API object that is created by the Storage module.
        /// </summary>
        VimClient StorageVimClient { get; }

        SpbmReplicationService SpbmReplicationService { get; }

        VDiskService VDiskService { get; }

        EncryptionService EncryptionService { get; }

        CnsService CnsService { get; }
    }

    /// <summary>
    /// Combines the storage object type with the ViCore object interop, so one object serves both
    /// layers and can resolve its storage client.
    /// </summary>
    public interface StorageObjectCoreInterop : Types.V1.StorageObjectCore,
        ViCore.Interop.V1.VIObjectCoreInterop
    {
        StorageClient GetClient();
    }
}
