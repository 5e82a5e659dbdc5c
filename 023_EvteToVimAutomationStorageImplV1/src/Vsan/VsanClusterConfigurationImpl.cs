/*
 * Represents one cluster's vSAN settings, either fully populated at construction or loaded on
 * demand. The long constructor stores every value and marks the object loaded. The two-argument
 * constructor keeps only the client and cluster; each setting getter then calls Initialize, which
 * fetches a freshly built configuration from the client's vSAN service and copies its values in
 * once. VsanEnabled and VsanDiskClaimMode read straight from the cluster, and
 * DiskFormatCompatibility queries the service on its own path and caches its result. The uid
 * extends the cluster's uid and is fixed at construction.
 */
using System;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   /// <summary>
   /// The base receives the cluster's id and name with a fixed key, so this object shares the
   /// cluster's id and connection.
   /// </summary>
   internal class VsanClusterConfigurationImpl : StorageObjectImpl, VsanClusterConfigurationInterop, VsanClusterConfiguration
   {
      /// <summary>
      /// _client supplies the vSAN service used for every load; _cluster is the subject of each
      /// query and the source of the pass-through properties.
      /// </summary>
      private readonly StorageClient _client;
      private readonly Cluster _cluster;

      /// <summary>
      /// Loaded settings. Nullable ones stay null until the constructor or Initialize sets them,
      /// and they remain null after a load that returned no configuration.
      /// </summary>
      private bool? _spaceEfficiencyEnabled;
      private bool? _spaceCompressionEnabled;
      private bool _perfServiceEnabled;
      private SpbmStoragePolicy _perfStatsStoragePolicy;
      private DateTime? _timeOfHclUpdate;
      private int _healthCheckInterval;
      private VsanFaultDomain _preferredFaultDomain;
      private VMHost _witnessHost;
      private bool? _iscsiTargetServiceEnabled;
      private bool? _deconvergedNetConfigEnabled;
      private string _defaultIscsiNetworkInterface;
      private int? _defaultIscsiTcpPort;
      private VsanIscsiTargetAuthenticationType? _defaultIscsiAuthenticationType;
      private string _defaultIncomingChapUser;
      private string _defaultOutgoingChapUser;
      private readonly SpbmStoragePolicy _storagePolicyForIscsiTargetService;
      /// <summary>
      /// Neither constructor sets this; it is filled on the first read of DiskFormatCompatibility.
      /// </summary>
      private VsanDiskFormatCompatibility _diskFormatCompatibility;
      private string[] _silentHealthCheck;
      private bool? _encryptionEnabled;
      private bool? _encryptionChanging;
      private KeyProvider _keyProvider;
      private bool? _eraseDiskBeforeUse;
      private int? _resyncThrottlingMbps;
      private bool? _siteReadLocalityEnabled;
      private bool? _customizedSwapObjectEnabled;
      private bool? _guestTrimUnmap;
      private long? _objectRepairTimerMinutes;
      private bool? _largeClusterSupported;
      /// <summary>
      /// Computed from the cluster in both constructors and returned unchanged by Uid.
      /// </summary>
      private readonly string _uid;
      private VsanBaselinePreferenceType? _vsanBaselinePreference;
      private bool? _proactiveRebalanceEnabled;
      private int? _proactiveRebalanceThreshold;
      private bool? _fileServiceEnabled;
      private Network _fileServiceNetwork;
      private VsanCapacityReservationState? _hostRebuildReservationState;
      private VsanCapacityReservationState? _vsanOperationReservationState;
      private VsanHealthCheckThreshold[] _capacityThreshold;
      private VsanIscsiVipConfiguration _vsanIscsiVipConfig;
      private bool? _historicalHealthEnabled;
      private Datastore[] _remoteDatastore;
      private bool? _VsanEsaEnabled;
      private bool? _vsanStorageEnabled;
      private VsanHCIMeshDatastore[] _vsanXVCDatastore;

      /// <summary>
      /// Builds an already loaded object: every setting comes from the arguments and _isInitialized
      /// is set, so the getters never reach the service. The cluster and client must not be null
      /// because the base call reads their members. _isNameInitialized stays false, so reading Name
      /// calls Initialize, which then returns at once.
      /// </summary>
      public VsanClusterConfigurationImpl(StorageClient client, Cluster cluster, bool? disableSiteReadLocality, bool? enableCustomizedSwapObject, bool? guestTrimUnmap, long? objectRepairTimer, bool? largeScaleClusterSupport, bool? spaceEfficiencyEnabled, bool? spaceCompressionEnabled, bool perfServiceEnabled, SpbmStoragePolicy perfStatsStoragePolicy, DateTime? timeOfHclUpdate, int healthCheckInterval, VsanFaultDomain preferredFaultDomain, VMHost witnessHost, bool? iscsiTargetServiceEnabled, bool? deconvergedNetConfigEnabled, string defaultIscsiNetworkInterface, int? defaultIscsiTcpPort, VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType, string defaultIncomingChapUser, string defaultOutgoingChapUser, SpbmStoragePolicy storagePolicyForIscsiTargetService, string[] silentHealthCheck, bool? encryptionEnabled, bool? encryptionChanging, KeyProvider keyProvider, bool? eraseDiskBeforeUse, int? resyncThrottlingMbps, VsanBaselinePreferenceType? vsanBaselinePreference, bool? proactiveRebalanceEnabled, int? proactiveRebalanceThreshold, bool? fileServiceEnabled, Network fileServiceNetwork, VsanCapacityReservationState? hostRebuildReservationState, VsanCapacityReservationState? vsanOperationReservationState, VsanHealthCheckThreshold[] capacityThreshold, VsanIscsiVipConfiguration vsanIscsiVipConfig, bool? historicalHealthEnabled, Datastore[] remoteDatastore, bool? VsanEsaEnabled, bool? vsanStorageEnabled,  VsanHCIMeshDatastore[] vsanXVCDatastore)
         : base(cluster.Id, cluster.Name, "VsanClusterConfiguration", client.VIClient.ConnectionId)
      {
         _client = client;
         _cluster = cluster;
         _spaceEfficiencyEnabled = spaceEfficiencyEnabled;
         _spaceCompressionEnabled = spaceCompressionEnabled;
         _timeOfHclUpdate = timeOfHclUpdate;
         _healthCheckInterval = healthCheckInterval;
         _preferredFaultDomain = preferredFaultDomain;
         _witnessHost = witnessHost;

         _perfServiceEnabled = perfServiceEnabled;
         _perfStatsStoragePolicy = perfStatsStoragePolicy;
         _iscsiTargetServiceEnabled = iscsiTargetServiceEnabled;
         _deconvergedNetConfigEnabled = deconvergedNetConfigEnabled;
         _defaultIscsiNetworkInterface = defaultIscsiNetworkInterface;
         _defaultIscsiTcpPort = defaultIscsiTcpPort;
         _defaultIscsiAuthenticationType = defaultIscsiAuthenticationType;
         _defaultIncomingChapUser = defaultIncomingChapUser;
         _defaultOutgoingChapUser = defaultOutgoingChapUser;
         _storagePolicyForIscsiTargetService = storagePolicyForIscsiTargetService;
         _silentHealthCheck = silentHealthCheck;
         _encryptionEnabled = encryptionEnabled;
         _encryptionChanging = encryptionChanging;
         _keyProvider = keyProvider;
         _eraseDiskBeforeUse = eraseDiskBeforeUse;
         _resyncThrottlingMbps = resyncThrottlingMbps;
         _siteReadLocalityEnabled = disableSiteReadLocality; 
         _customizedSwapObjectEnabled = enableCustomizedSwapObject;
         _guestTrimUnmap = guestTrimUnmap;
         _objectRepairTimerMinutes = objectRepairTimer;
         _largeClusterSupported = largeScaleClusterSupport;
         _uid = GetClusterConfigurationUId(cluster, "VsanClusterConfiguration");
         _vsanBaselinePreference = vsanBaselinePreference;
         _proactiveRebalanceEnabled = proactiveRebalanceEnabled;
         _proactiveRebalanceThreshold = proactiveRebalanceThreshold;
         _fileServiceEnabled = fileServiceEnabled;
         _fileServiceNetwork = fileServiceNetwork;
         _hostRebuildReservationState = hostRebuildReservationState;
         _vsanOperationReservationState = vsanOperationReservationState;
         // Its place in the list does not matter, since no getter runs inside the constructor and
         // nothing reads the flag before it returns.
         _isInitialized = true;
         _capacityThreshold = capacityThreshold;
         _vsanIscsiVipConfig = vsanIscsiVipConfig;
         _historicalHealthEnabled = historicalHealthEnabled;
         _remoteDatastore = remoteDatastore;
         _VsanEsaEnabled = VsanEsaEnabled;
         _vsanStorageEnabled = vsanStorageEnabled;
         _vsanXVCDatastore = vsanXVCDatastore;
      }
      /// <summary>
      /// Builds a lazy object holding only the client and cluster. The name is marked as known
      /// because it comes from cluster.Name, so Name does not trigger a load, but the first setting
      /// getter does.
      /// </summary>
      public VsanClusterConfigurationImpl(StorageClient client, Cluster cluster)
         : base(cluster.Id, cluster.Name, "VsanClusterConfiguration", client.VIClient.ConnectionId)
      {
         _client = client;
         _cluster = cluster;
         _uid = GetClusterConfigurationUId(cluster, "VsanClusterConfiguration");
         _isInitialized = false;
         _isNameInitialized = true;
      }

      /// <summary>
      /// Appends an RDN with the given key and the cluster's name to the cluster's uid. Both
      /// constructors pass the same key they give the base, so the uid and the base key agree.
      /// </summary>
      internal static string GetClusterConfigurationUId(Cluster cluster, string distinguishedNameKey)
      {
         return DistinguishedName.AppendRdn(cluster.Uid, distinguishedNameKey, cluster.Name);
      }

      public override string Uid
      {
         get { return _uid; }
      }

      public Cluster Cluster
      {
         get { return _cluster; }
      }

      /// <summary>
      /// A pass-through to the cluster: it never calls Initialize and reflects the cluster object
      /// as it was retrieved.
      /// </summary>
      public bool? VsanEnabled
      {
         get { return _cluster.VsanEnabled; }
      }

      public ViCore.Types.V1.Vsan.VsanDiskClaimMode? VsanDiskClaimMode
      {
         get { return _cluster.VsanDiskClaimMode; }
      }

      /// <summary>
      /// Like every setting getter, it calls Initialize first; only the first such call on a lazy
      /// object reaches the service.
      /// </summary>
      public bool? SpaceEfficiencyEnabled
      {
         get
         {
            Initialize();
            return _spaceEfficiencyEnabled;
         }
      }

      public bool? SpaceCompressionEnabled
      {
         get
         {
            Initialize();
            return _spaceCompressionEnabled;
         }
      }

      public VsanCapacityReservationState? HostRebuildReservationState
      {
         get
         {
            Initialize();
            return _hostRebuildReservationState;
         }
      }

      public VsanCapacityReservationState? VsanOperationReservationState
      {
         get
         {
            Initialize();
            return _vsanOperationReservationState;
         }
      }

      public bool PerformanceServiceEnabled
      {
         get
         {
            Initialize();
            return _perfServiceEnabled;
         }
      }

      public SpbmStoragePolicy PerformanceStatsStoragePolicy
      {
         get
         {
            Initialize();
            return _perfStatsStoragePolicy;
         }
      }

      /// <summary>
      /// Like the other getters, this one loads the configuration first and returns the same value
      /// as PerformanceStatsStoragePolicy.
      /// </summary>
      [Obsolete("Use PerformanceStatsStoragePolicy instead")]
      public SpbmStoragePolicy StoragePolicy
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            // The warning is written on every read, before the load.
            BaseCmdlet.MessageHelper.WriteObsoleteWarning(Resources.Strings.
                  VsanImpl_VsanClusterConfigurationImpl_StoragePolicy_Obsolete,
               true);

            Initialize();
            return _perfStatsStoragePolicy;
         }
      }

      public DateTime? TimeOfHclUpdate
      {
         get
         {
            Initialize();
            return _timeOfHclUpdate;
         }
      }

      /// <summary>
      /// Derived from the interval: zero means off and any other value means on. For example, 60
      /// gives true and 0 gives false.
      /// </summary>
      public bool HealthCheckEnabled
      {
         get
         {
            Initialize();
            return _healthCheckInterval != 0;
         }
      }

      /// <summary>
      /// The raw loaded interval in minutes; a value of 0 also turns HealthCheckEnabled false.
      /// </summary>
      public int HealthCheckIntervalMinutes
      {
         get
         {
            Initialize();
            return _healthCheckInterval;
         }
      }

      /// <summary>
      /// True exactly when a witness host is present, so it is never null despite the nullable
      /// type. After a load that found no configuration the witness is null, so this reports false.
      /// </summary>
      public bool? StretchedClusterEnabled
      {
         get
         {
            Initialize();
            return _witnessHost != null;
         }
      }

      public VsanFaultDomain PreferredFaultDomain
      {
         get
         {
            Initialize();
            return _preferredFaultDomain;
         }
      }

      /// <summary>
      /// The same field decides StretchedClusterEnabled.
      /// </summary>
      public VMHost WitnessHost
      {
         get
         {
            Initialize();
            return _witnessHost;
         }
      }

      public bool? IscsiTargetServiceEnabled
      {
         get
         {
            Initialize();
            return _iscsiTargetServiceEnabled;
         }
      }

      public bool? DeconvergedNetConfigEnabled
      {
         get
         {
            Initialize();
            return _deconvergedNetConfigEnabled;
         }
      }

      public string DefaultIscsiNetworkInterface
      {
         get
         {
            Initialize();
            return _defaultIscsiNetworkInterface;
         }
      }

      public int? DefaultIscsiTcpPort
      {
         get
         {
            Initialize();
            return _defaultIscsiTcpPort;
         }
      }

      public VsanIscsiTargetAuthenticationType? DefaultIscsiAuthenticationType
      {
         get
         {
            Initialize();
            return _defaultIscsiAuthenticationType;
         }
      }

      public string DefaultIncomingChapUser
      {
         get
         {
            Initialize();
            return _defaultIncomingChapUser;
         }
      }

      public string DefaultOutgoingChapUser
      {
         get
         {
            Initialize();
            return _defaultOutgoingChapUser;
         }
      }

      public SpbmStoragePolicy StoragePolicyForIscsiTargetService
      {
         get
         {
            Initialize();
            return _storagePolicyForIscsiTargetService;
         }
      }

      /// <summary>
      /// A separate lazy cache that bypasses Initialize: the service is queried on the first read
      /// and the result kept. When the service returns null, the next read queries it again.
      /// </summary>
      public VsanDiskFormatCompatibility DiskFormatCompatibility
      {
         get
         {
            if (_diskFormatCompatibility == null)
            {
               var vsanService = _client.VsanService as VsanServiceImpl;
               _diskFormatCompatibility =
                  vsanService.GetVsanDiskFormatCompatibility(_cluster);
            }
            return _diskFormatCompatibility;
         }
      }

      public string[] SilentHealthCheck
      {
         get
         {
            Initialize();
            return _silentHealthCheck;
         }
      }

      public int? ResyncThrottlingMbps
      {
         get
         {
            Initialize();
            return _resyncThrottlingMbps;
         }
      }

      public bool? EncryptionEnabled
      {
         get
         {
            Initialize();
            return _encryptionEnabled;
         }
      }

      public bool? EncryptionChanging
      {
         get
         {
            Initialize();
            return _encryptionChanging;
         }
      }

      /// <summary>
      /// Returns the same field as KeyProvider, but after loading it also writes an obsolete
      /// warning on every read.
      /// </summary>
      public KeyProvider KmsCluster
      {
         get
         {
            Initialize();
            BaseCmdlet.MessageHelper.WriteObsoleteWarning(Resources.Strings.VsanImpl_VsanClusterConfigurationImpl_KmsCluster_Obsolete, true);
            return _keyProvider;
         }
      }

      /// <summary>
      /// Shares its field with KmsCluster but writes no warning.
      /// </summary>
      public KeyProvider KeyProvider
      {
         get
         {
            Initialize();
            return _keyProvider;
         }
      }

      public bool? EraseDiskBeforeUse
      {
         get
         {
            Initialize();
            return _eraseDiskBeforeUse;
         }
      }

      public bool? GuestTrimUnmap
      {
         get
         {
            Initialize();
            return _guestTrimUnmap;
         }
      }

      public bool? SiteReadLocalityEnabled
      {
         get
         {
            Initialize();
            return _siteReadLocalityEnabled;
         }
      }

      public bool? CustomizedSwapObjectEnabled
      {
         get
         {
            Initialize();
            return _customizedSwapObjectEnabled;
         }
      }

      public bool? LargeClusterSupported
      {
         get
         {
            Initialize();
            return _largeClusterSupported;
         }
      }

      public long? ObjectRepairTimerMinutes
      {
         get
         {
            Initialize();
            return _objectRepairTimerMinutes;
         }
      }

      public VsanBaselinePreferenceType? VsanBaselinePreference
      {
         get
         {
            Initialize();
            return _vsanBaselinePreference;
         }
      }

      public bool? ProactiveRebalanceEnabled
      {
         get
         {
            Initialize();
            return _proactiveRebalanceEnabled;
         }
      }

      public int? ProactiveRebalanceThreshold
      {
         get
         {
            Initialize();
            return _proactiveRebalanceThreshold;
         }
      }

      public bool? FileServiceEnabled
      {
         get
         {
            Initialize();
            return _fileServiceEnabled;
         }
      }

      public VsanHealthCheckThreshold[] CapacityThreshold
      {
         get
         {
            Initialize();
            return _capacityThreshold;
         }
      }

      public VsanIscsiVipConfiguration VsanIscsiVipConfig
      {
         get
         {
            Initialize();
            return _vsanIscsiVipConfig;
         }
      }

      public bool? HistoricalHealthEnabled
      {
         get {
            Initialize();
            return _historicalHealthEnabled;
         }
      }

      public bool? VsanEsaEnabled
      {
         get
         {
            Initialize();
            return _VsanEsaEnabled;
         }
      }

      public bool? VsanStorageEnabled
      {
         get
         {
            Initialize();
            return _vsanStorageEnabled;
         }
      }

      public Datastore[] RemoteDatastore
      {
         get
         {
            Initialize();
            return _remoteDatastore;
         }
      }

      public VsanHCIMeshDatastore[] VsanXVCDatastore
      {
         get
         {
            Initialize();
            return _vsanXVCDatastore;
         }
      }

      public Network FileServiceNetwork
      {
         get
         {
            Initialize();
            return _fileServiceNetwork;
         }
      }


      /// <summary>
      /// Loads at most once per successful pass: the first call fetches a new configuration for the
      /// cluster and copies its settings into this object, and later calls return immediately.
      /// </summary>
      protected override void Initialize()
      {
         if (!_isInitialized)
         {
            // If this call or the fetch throws, the flag stays false, and the next getter tries
            // the load again.
            VsanServiceImpl vsanService = (_client.VsanService as VsanServiceImpl);

            VsanClusterConfigurationImpl updatedConfig =
               vsanService.GetUpdatedVsanClusterConfiguration( _cluster);

            // A null result skips the copy, so the settings keep their constructor values: nulls
            // and defaults on a lazy object.
            if (updatedConfig != null)
            {
               // Reading the fetched object's properties runs its own Initialize. This does not
               // reach the service again when that object was built by the full constructor, which
               // marks it loaded.
               _spaceEfficiencyEnabled = updatedConfig.SpaceEfficiencyEnabled;
               _spaceCompressionEnabled = updatedConfig.SpaceCompressionEnabled;
               _perfServiceEnabled = updatedConfig.PerformanceServiceEnabled;
               // Taken from PerformanceStatsStoragePolicy rather than StoragePolicy, which would
               // write an obsolete warning during the load.
               _perfStatsStoragePolicy = updatedConfig.PerformanceStatsStoragePolicy;
               _timeOfHclUpdate = updatedConfig.TimeOfHclUpdate;
               // Read through HealthCheckIntervalMinutes rather than HealthCheckEnabled, so the
               // raw minutes are kept and the enabled flag can still be derived from them.
               _healthCheckInterval = updatedConfig.HealthCheckIntervalMinutes;
               _preferredFaultDomain = updatedConfig.PreferredFaultDomain;
               // Copying the witness is what makes StretchedClusterEnabled follow the fetched
               // configuration after a lazy load.
               _witnessHost = updatedConfig.WitnessHost;
               _iscsiTargetServiceEnabled = updatedConfig.IscsiTargetServiceEnabled;

               _deconvergedNetConfigEnabled = updatedConfig.DeconvergedNetConfigEnabled;
               _defaultIncomingChapUser      = updatedConfig.DefaultIncomingChapUser;
               _defaultOutgoingChapUser      = updatedConfig.DefaultOutgoingChapUser;
               _defaultIscsiNetworkInterface = updatedConfig.DefaultIscsiNetworkInterface;
               _defaultIscsiTcpPort          = updatedConfig.DefaultIscsiTcpPort;
               _defaultIscsiAuthenticationType = updatedConfig.DefaultIscsiAuthenticationType;
               _silentHealthCheck = updatedConfig.SilentHealthCheck;
               _encryptionEnabled = updatedConfig.EncryptionEnabled;
               _encryptionChanging = updatedConfig.EncryptionChanging;
               // Taken from KeyProvider rather than KmsCluster, so loading writes no obsolete
               // warning.
               _keyProvider = updatedConfig.KeyProvider;
               _eraseDiskBeforeUse = updatedConfig.EraseDiskBeforeUse;
               _resyncThrottlingMbps = updatedConfig.ResyncThrottlingMbps;
               _customizedSwapObjectEnabled = updatedConfig.CustomizedSwapObjectEnabled;
               _guestTrimUnmap = updatedConfig.GuestTrimUnmap;
               _largeClusterSupported = updatedConfig.LargeClusterSupported;
               _objectRepairTimerMinutes = updatedConfig.ObjectRepairTimerMinutes;
               _siteReadLocalityEnabled = updatedConfig.SiteReadLocalityEnabled;
               _vsanBaselinePreference = updatedConfig.VsanBaselinePreference;
               _proactiveRebalanceEnabled = updatedConfig.ProactiveRebalanceEnabled;
               _proactiveRebalanceThreshold = updatedConfig.ProactiveRebalanceThreshold;
               _fileServiceEnabled = updatedConfig.FileServiceEnabled;
               _fileServiceNetwork = updatedConfig.FileServiceNetwork;
               _hostRebuildReservationState = updatedConfig.HostRebuildReservationState;
               _vsanOperationReservationState = updatedConfig.VsanOperationReservationState;
               _capacityThreshold = updatedConfig.CapacityThreshold;
               _vsanIscsiVipConfig = updatedConfig.VsanIscsiVipConfig;
               _historicalHealthEnabled = updatedConfig.HistoricalHealthEnabled;
               _remoteDatastore = updatedConfig.RemoteDatastore;
               _VsanEsaEnabled = updatedConfig.VsanEsaEnabled;
               _vsanStorageEnabled = updatedConfig.VsanStorageEnabled;
               _vsanXVCDatastore = updatedConfig.VsanXVCDatastore;
            }
            // Set outside the null check so that a missing configuration is not fetched again on
            // every getter call.
            _isInitialized = true;
         }
      }
   }
}
