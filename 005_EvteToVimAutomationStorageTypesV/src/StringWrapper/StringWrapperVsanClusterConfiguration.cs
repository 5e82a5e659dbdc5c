/*
 * Implements VsanClusterConfiguration over only the string passed to StringWrapperImpl, so a
 * cluster can be named where a configuration object is typed. The constructor adds no checks.
 * Every configuration member raises when read, whether it is a scalar, a nullable, an enum, an
 * array or a linked object, so nothing beyond what StringWrapperImpl offers is usable.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanClusterConfiguration"/> named by a string given for a parameter (the cluster's name); every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanClusterConfiguration : StringWrapperImpl, VsanClusterConfiguration
    {
        /// <summary>
        /// The cluster name goes to the base unchanged; no lookup of the cluster happens here.
        /// </summary>
        public StringWrapperVsanClusterConfiguration(string str) : base(str) { }

        /// <summary>
        /// Uid, Id and Name throw as well, so the configuration cannot be identified through these
        /// members.
        /// </summary>
        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        /// <summary>
        /// Cluster throws rather than returning null or resolving the named cluster.
        /// </summary>
        public Cluster Cluster => throw new NotImplementedException();

        public bool? VsanEnabled => throw new NotImplementedException();

        /// <summary>
        /// The type is written with its ViCore.Types.V1.Vsan namespace so that it names that enum
        /// exactly; the property reuses the type's name.
        /// </summary>
        public ViCore.Types.V1.Vsan.VsanDiskClaimMode? VsanDiskClaimMode => throw new NotImplementedException();

        public bool? SpaceEfficiencyEnabled => throw new NotImplementedException();

        /// <summary>
        /// Non-nullable flags such as PerformanceServiceEnabled throw rather than returning false.
        /// </summary>
        public bool PerformanceServiceEnabled => throw new NotImplementedException();

        public SpbmStoragePolicy StoragePolicy => throw new NotImplementedException();

        public SpbmStoragePolicy PerformanceStatsStoragePolicy => throw new NotImplementedException();

        public DateTime? TimeOfHclUpdate => throw new NotImplementedException();

        public bool HealthCheckEnabled => throw new NotImplementedException();

        /// <summary>
        /// HealthCheckIntervalMinutes throws rather than returning 0.
        /// </summary>
        public int HealthCheckIntervalMinutes => throw new NotImplementedException();

        public bool? StretchedClusterEnabled => throw new NotImplementedException();

        public VsanFaultDomain PreferredFaultDomain => throw new NotImplementedException();

        /// <summary>
        /// WitnessHost throws instead of returning null.
        /// </summary>
        public VMHost WitnessHost => throw new NotImplementedException();

        public bool? IscsiTargetServiceEnabled => throw new NotImplementedException();

        public bool? DeconvergedNetConfigEnabled => throw new NotImplementedException();

        public string DefaultIscsiNetworkInterface => throw new NotImplementedException();

        /// <summary>
        /// DefaultIscsiTcpPort throws rather than reporting no port as null.
        /// </summary>
        public int? DefaultIscsiTcpPort => throw new NotImplementedException();

        public VsanIscsiTargetAuthenticationType? DefaultIscsiAuthenticationType => throw new NotImplementedException();

        /// <summary>
        /// The CHAP user names throw too, so no credential text is ever derived from the wrapped
        /// string.
        /// </summary>
        public string DefaultIncomingChapUser => throw new NotImplementedException();

        public string DefaultOutgoingChapUser => throw new NotImplementedException();

        public SpbmStoragePolicy StoragePolicyForIscsiTargetService => throw new NotImplementedException();

        public VsanDiskFormatCompatibility DiskFormatCompatibility => throw new NotImplementedException();

        public string[] SilentHealthCheck => throw new NotImplementedException();

        public bool? EncryptionEnabled => throw new NotImplementedException();

        public bool? EncryptionChanging => throw new NotImplementedException();

        /// <summary>
        /// KmsCluster and KeyProvider share one type, and both throw.
        /// </summary>
        public KeyProvider KmsCluster => throw new NotImplementedException();

        public KeyProvider KeyProvider => throw new NotImplementedException();

        public bool? EraseDiskBeforeUse => throw new NotImplementedException();

        public int? ResyncThrottlingMbps => throw new NotImplementedException();

        public bool? SiteReadLocalityEnabled => throw new NotImplementedException();

        public bool? CustomizedSwapObjectEnabled => throw new NotImplementedException();

        public bool? LargeClusterSupported => throw new NotImplementedException();

        public bool? GuestTrimUnmap => throw new NotImplementedException();

        /// <summary>
        /// Nullable numeric settings such as ObjectRepairTimerMinutes throw instead of returning
        /// null.
        /// </summary>
        public long? ObjectRepairTimerMinutes => throw new NotImplementedException();

        public VsanBaselinePreferenceType? VsanBaselinePreference => throw new NotImplementedException();

        public bool? ProactiveRebalanceEnabled => throw new NotImplementedException();

        public int? ProactiveRebalanceThreshold => throw new NotImplementedException();

        public bool? SpaceCompressionEnabled => throw new NotImplementedException();

        /// <summary>
        /// The reservation-state enums throw rather than yielding a default state.
        /// </summary>
        public VsanCapacityReservationState? HostRebuildReservationState => throw new NotImplementedException();

        public VsanCapacityReservationState? VsanOperationReservationState => throw new NotImplementedException();

        /// <summary>
        /// Array members throw rather than returning empty arrays, so enumerating
        /// CapacityThreshold, RemoteDatastore or VsanXVCDatastore fails.
        /// </summary>
        public VsanHealthCheckThreshold[] CapacityThreshold => throw new NotImplementedException();

        public VsanIscsiVipConfiguration VsanIscsiVipConfig => throw new NotImplementedException();

        public bool? HistoricalHealthEnabled => throw new NotImplementedException();

        public Datastore[] RemoteDatastore => throw new NotImplementedException();

        /// <summary>
        /// The ESA and storage flags at the end throw in the same way as the rest.
        /// </summary>
        public bool? VsanEsaEnabled => throw new NotImplementedException();

        public bool? VsanStorageEnabled => throw new NotImplementedException();

        public VsanHCIMeshDatastore[] VsanXVCDatastore => throw new NotImplementedException();
    }
}
