/*
 * Lists the states a client can report, each with a fixed integer value from 0 to 56. Values 0 to
 * 31 have no phase suffix, 32 to 43 are initializing phases and 44 to 56 are finalizing phases, so
 * one operation can span three members: restore streaming is 7, 43 and 55.
 */
namespace EvteTo.Mirage.Types
{
    public enum ClientState
    {
        /// <summary>
        /// Zero is the enum's default, so an unset ClientState reads as Others.
        /// </summary>
        Others = 0,
        Idle = 1,
        PendingReboot = 2,
        ForceReboot = 3,
        UploadInitializing = 4,
        Uploading = 5,
        RestorePrefetch = 6,
        RestoreStreaming = 7,
        UpdateLayers = 8,
        RebasePrefetching = 9,
        Migration = 10,
        DriverLibraryUpdate = 11,
        RestoreUserData = 12,
        DeviceProvisioning = 13,
        AppLayerRecording = 14,
        AppLayerCapture = 15,
        Synchronizing = 16,
        PendingUpgrade = 17,
        PendingRestore = 18,
        PendingAssignment = 19,
        Suspended = 20,
        WaitingForService = 21,
        Throttled = 22,
        PendingUserAuthentication = 23,
        Snoozed = 24,
        BranchReflectorIsBusy = 25,
        WaitingDeviceProvisioning = 26,
        RecordingAppLayer = 27,
        NoPotentialBranchReflectors = 28,
        BranchReflectorIsCaching = 29,
        PendingGatewayLogin = 30,
        PendingRebootStreaming = 31,
        /// <summary>
        /// Initializing members are numbered after the plain states rather than beside them, so a
        /// new member needs an unused number; a repeated number would make two names aliases.
        /// </summary>
        RestoreInitializing = 32,
        UpdateLayersInitializing = 33,
        RebasePrefetchInitializing = 34,
        MigrationInitializing = 35,
        DriverLibraryUpdateInitializing = 36,
        RestoreUserDataInitializing = 37,
        DeviceProvisoningInitializing = 38,
        AppLayerRecordingInitializing = 39,
        AppLayerCaptureInitializing = 40,
        SynchronizingInitializing = 41,
        RecordingAppLayerInitializing = 42,
        RestoreStreamingInitializing = 43,
        UploadChangesFinalizing = 44,
        RestorePrefetchFinalizing = 45,
        UpdateLayersFinalizing = 46,
        RebasePrefetchFinalizing = 47,
        MigrationFinalizing = 48,
        DriverLibraryUpdateFinalizing = 49,
        RestoreUserDataFinalizing = 50,
        DeviceProvisioningFinalizing = 51,
        AppLayerRecordingFinalizing = 52,
        AppLayerCaptureFinalizing = 53,
        RecordingAppLayerFinalizing = 54,
        RestoreStreamingFinalizing = 55,
        SynchronizingFinalizing = 56
    }
}
