/*
 * Describes the vSAN settings of one Cluster as read-only properties covering services, health
 * checks, stretched clusters, iSCSI defaults, encryption, rebalancing, capacity reservations and
 * remote datastores. Most value-type members are nullable, and callers must keep null apart from
 * false or zero.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanClusterConfiguration : StorageObject
    {
        Cluster Cluster { get; }

        bool? VsanEnabled { get; }

        ViCore.Types.V1.Vsan.VsanDiskClaimMode? VsanDiskClaimMode { get; }

        bool? SpaceEfficiencyEnabled { get; }

        /// <summary>
        /// PerformanceServiceEnabled, HealthCheckEnabled and HealthCheckIntervalMinutes are the
        /// only non-nullable bool and int members, so every implementation has to supply a value
        /// for them.
        /// </summary>
        bool PerformanceServiceEnabled { get; }

        /// <summary>
        /// Both Obsolete members name their replacement; reading this one through the interface
        /// compiles with a warning, not an error, since the attribute has no error flag set.
        /// </summary>
        [Obsolete("Use PerformanceStatsStoragePolicy instead.")]
        SpbmStoragePolicy StoragePolicy { get; }

        SpbmStoragePolicy PerformanceStatsStoragePolicy { get; }

        DateTime? TimeOfHclUpdate { get; }
        
        bool HealthCheckEnabled { get; }

        int HealthCheckIntervalMinutes { get; }

        bool? StretchedClusterEnabled { get; }

        VsanFaultDomain PreferredFaultDomain { get; }

        VMHost WitnessHost { get; }
        
        bool? IscsiTargetServiceEnabled { get; }

        bool? DeconvergedNetConfigEnabled { get; }

        string DefaultIscsiNetworkInterface { get; }

        int? DefaultIscsiTcpPort { get; }

        VsanIscsiTargetAuthenticationType? DefaultIscsiAuthenticationType { get; }

        string DefaultIncomingChapUser { get; }

        string DefaultOutgoingChapUser { get; }

        SpbmStoragePolicy StoragePolicyForIscsiTargetService { get; }
        
        VsanDiskFormatCompatibility DiskFormatCompatibility { get; }

        string[] SilentHealthCheck { get; }

        bool? EncryptionEnabled { get; }

        bool? EncryptionChanging { get; }

        /// <summary>
        /// KmsCluster and KeyProvider share the KeyProvider type, so callers can switch to the
        /// replacement without changing a variable's type.
        /// </summary>
        [Obsolete("Use 'KeyProvider' instead.")]
        KeyProvider KmsCluster { get; }

        KeyProvider KeyProvider { get; }

        bool? EraseDiskBeforeUse { get; }

        int? ResyncThrottlingMbps { get; }

        bool? SiteReadLocalityEnabled { get; }

        bool? CustomizedSwapObjectEnabled { get; }

        bool? LargeClusterSupported { get; }

        bool? GuestTrimUnmap { get; }

        long? ObjectRepairTimerMinutes { get; }

        VsanBaselinePreferenceType? VsanBaselinePreference { get; }

        bool? ProactiveRebalanceEnabled { get; }

        int? ProactiveRebalanceThreshold { get; }

        bool? SpaceCompressionEnabled { get; }

        /// <summary>
        /// Both reservation states use VsanCapacityReservationState, whose members run from
        /// Disabled 0 to Unknown 4, with STATE_UNKNOWN also equal to 4.
        /// </summary>
        VsanCapacityReservationState? HostRebuildReservationState { get; }

        VsanCapacityReservationState? VsanOperationReservationState { get; }

        VsanHealthCheckThreshold[] CapacityThreshold { get; }

        VsanIscsiVipConfiguration VsanIscsiVipConfig { get; }

        bool? HistoricalHealthEnabled { get; }

        Datastore[] RemoteDatastore { get; }
        
        bool? VsanEsaEnabled { get; }

        bool? VsanStorageEnabled { get; }

        VsanHCIMeshDatastore[] VsanXVCDatastore { get; }
    }
}
