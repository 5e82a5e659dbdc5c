using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Storage.Interop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// Changes the configuration on a given vSAN cluster.
   /// </summary>
   [Cmdlet(VerbsCommon.Set, 
       "VsanClusterConfiguration", 
       SupportsShouldProcess = true, 
       DefaultParameterSetName = DEFAULT_PARAMETER_SET, 
       ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(VsanClusterConfiguration))]
   public class SetVsanClusterConfiguration : StorageCmdletBase
   {      
       /// <summary>
       /// Cluster configuration to be modified
       /// </summary>
       [Parameter(
           Position = 0,           
           ValueFromPipeline = true),
       ValidateNotNullOrEmpty,       
       ViParameter(Mandatory = true),
       VsanConfigurationTransformation,
       ObnArgumentTransformation(new[] { typeof(VsanClusterConfiguration) }, Critical = false)]
       public VsanClusterConfiguration[] Configuration { get; set; }

       /// <summary>
       /// Specifies the frequency for the vSAN health checks to be carried out which can vary from 15 to 1440 minutes. 
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public int HealthCheckIntervalMinutes
       {
           // The nullable backing field tells "not given" apart from an explicit 0. Validation and
           // the service call read the field, so an unset interval leaves the cluster setting as
           // it is.
           get { return _healthCheckIntervalMinutes.GetValueOrDefault(); }
           set { _healthCheckIntervalMinutes = value; }
       }       
       private int? _healthCheckIntervalMinutes;
       
       /// <summary>
       /// Specifies the capacity reservation state for host rebuild.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]       
       public VsanCapacityReservationState HostRebuildReservationState
       {
           get { return _hostRebuildReservationState.GetValueOrDefault(); }
           set { _hostRebuildReservationState = value; }
       }
       private VsanCapacityReservationState? _hostRebuildReservationState;

       /// <summary>
       /// Specifies the capacity reservation state for vSAN operations.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public VsanCapacityReservationState VsanOperationReservationState
       {
           get { return _vsanOperationReservationState.GetValueOrDefault(); }
           set { _vsanOperationReservationState = value; }
       }
       private VsanCapacityReservationState? _vsanOperationReservationState;

       /// <summary>
       /// Specifies is deduplication should be enabled for the vSAN cluster.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool SpaceEfficiencyEnabled
       {
           get { return _spaceEfficiencyEnabled.GetValueOrDefault(); }
           set { _spaceEfficiencyEnabled = value; }
       }
       private bool? _spaceEfficiencyEnabled;

       /// <summary>
       /// Specifies if compression should be enabled for the vSAN cluster.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool SpaceCompressionEnabled
       {
           get { return _spaceCompressionEnabled.GetValueOrDefault(); }
           set { _spaceCompressionEnabled = value; }
       }
       private bool? _spaceCompressionEnabled;

       /// <summary>
       /// Specifies whether performance statistics needed to troubleshoot performance issues are collected.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool PerformanceServiceEnabled
       {
           get { return _performanceServiceEnabled.GetValueOrDefault(); }
           set { _performanceServiceEnabled = value; }
       }
       private bool? _performanceServiceEnabled;

       /// <summary>
       /// Allow reduced redundancy
       /// </summary>
       [Parameter]
       public bool AllowReducedRedundancy
       {
           get { return _allowReducedRedundancy.GetValueOrDefault(); }
           set { _allowReducedRedundancy = value; }
       }
       private bool? _allowReducedRedundancy;

       /// <summary>
       /// Specifies a storage policy for vSAN performance services. You may not use this parameter when PerformanceServiceEnabled is set to false. 
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       Alias("PerformanceStatsStoragePolicy"),
       ValidateNotNullOrEmpty,
       ObnArgumentTransformation(new[] { typeof(SpbmStoragePolicy) }, Critical = false)]
       public SpbmStoragePolicy StoragePolicy { get; set; }

       /// <summary>
       /// Specifies whether or not to enable or disable the vSAN stretched cluster feature.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool StretchedClusterEnabled
       {
           get { return _stretchedClusterEnabled.GetValueOrDefault(); }
           set { _stretchedClusterEnabled = value; }
       }
       private bool? _stretchedClusterEnabled;

       /// <summary>
       /// Specifies the preferred vSAN fault domain of the stretched cluster. This parameter is required if StretchedClusterEnabled is true. 
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty,
        ObnArgumentTransformation(new[] { typeof(VsanFaultDomain) }, ContextPrincipalName = "Configuration")]
       public VsanFaultDomain PreferredFaultDomain { get; set; }

       /// <summary>
       /// Specifies the host to be used as a witness host.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty, 
       ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = false)]
       public VMHost WitnessHost { get; set; }

       /// <summary>
       /// Specifies the cache device to create a disk group on the witness host.
       /// </summary> 
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty,
        ScsiHostDiskTransformation]
       public string WitnessHostCacheDisk { get; set; }

       /// <summary>
       /// Specifies the capacity device to create a disk group on the witness host.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ScsiHostDiskTransformation,
        ValidateNotNullOrEmpty]
       public string[] WitnessHostCapacityDisk { get; set; }

       /// <summary>
       /// Specifies the storage pool device to create a disk group on the witness host.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ScsiHostDiskTransformation,
        ValidateNotNullOrEmpty]
       public string[] WitnessHostStoragePoolDisk { get; set; }

       /// <summary>
       /// Specifies whether or not to enable or disable the iSCSI Target Service on the cluster.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool IscsiTargetServiceEnabled
       {
           get { return _iscsiTargetServiceEnabled.GetValueOrDefault(); }
           set { _iscsiTargetServiceEnabled = value; }
       }
       private bool? _iscsiTargetServiceEnabled;
       
       /// <summary>
       /// True if users want to deconverge the vSAN network configuration while creating a cluster, false if not.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool DeconvergedNetConfigEnabled
       {
           get { return _deconvergedNetConfigEnabled.GetValueOrDefault(); }
           set { _deconvergedNetConfigEnabled = value; }
       }
       private bool? _deconvergedNetConfigEnabled;
       
       /// <summary>
       /// Specifies the network interface to be used as the default network interface for the 
       /// iSCSI Target Service on the cluster.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty,
        HostVMKernelVirtualNicTransformation]
       public string DefaultIscsiNetworkInterface { get; set; }

       /// <summary>
       /// Specifies the default TCP port number to use for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public int DefaultIscsiTcpPort
       {
           get { return _defaultIscsiTcpPort.GetValueOrDefault(); }
           set { _defaultIscsiTcpPort = value; }
       }
       private int? _defaultIscsiTcpPort;

       /// <summary>
       /// Specifies the default authentication type for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public VsanIscsiTargetAuthenticationType DefaultIscsiTargetAuthenticationType
       {
           get { return _defaultIscsiTargetAuthenticationType.GetValueOrDefault(); }
           set { _defaultIscsiTargetAuthenticationType = value; }
       }
       private VsanIscsiTargetAuthenticationType? _defaultIscsiTargetAuthenticationType;

       /// <summary>
       /// Specifies the default user name to use for Incoming CHAP authentication 
       /// for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty]
       public string DefaultIncomingChapUser { get; set; }

       /// <summary>
       /// Specifies the default secret to use for Incoming CHAP authentication 
       /// for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty,
        SecureStringArgumentTransformation]
       public System.Security.SecureString DefaultIncomingChapSecret { get; set; }

       /// <summary>
       /// Specifies the default user name for user Outgoing CHAP authentication 
       /// for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty]
       public string DefaultOutgoingChapUser { get; set; }

       /// <summary>
       /// Specifies the default secret for user Outgoing CHAP authentication 
       /// for new iSCSI targets.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty,
        SecureStringArgumentTransformation]
       public System.Security.SecureString DefaultOutgoingChapSecret { get; set; }         

       /// <summary>
       /// Specifies the storage policy for the iSCSI Target Service  
       /// on the cluster. 
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty,
       ObnArgumentTransformation(new[] { typeof(SpbmStoragePolicy) }, Critical = false)]
       public SpbmStoragePolicy StoragePolicyForIscsiTargetService { get; set; }

       /// <summary>
       /// Specifies the list of the silent health checks to add.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty]
       public string[] AddSilentHealthCheck { get; set; }

       /// <summary>
       /// Specifies the list of the silent health checks to remove.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty]
       public string[] RemoveSilentHealthCheck { get; set; }

       /// <summary>
       /// Specifies the bandwidth that can be used for resyncing activities on the vSAN cluster.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public int ResyncThrottlingMbps
       {
           get { return _resyncThrottlingMbps.GetValueOrDefault(); }
           set { _resyncThrottlingMbps = value; }
       }
       private int? _resyncThrottlingMbps;

       /// <summary>
       /// Enable or disable local VM read optimization based on site locality.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool SiteReadLocalityEnabled
       {
           get { return _siteReadLocalityEnabled.GetValueOrDefault(); }
           set { _siteReadLocalityEnabled = value; }
       }
       private bool? _siteReadLocalityEnabled;

       /// <summary>
       /// Create VM swap file with thin provisioned format.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool CustomizedSwapObjectEnabled
       {
           get { return _customizedSwapObjectEnabled.GetValueOrDefault(); }
           set { _customizedSwapObjectEnabled = value; }
       }
       private bool? _customizedSwapObjectEnabled;
        
       /// <summary>
       /// Enable or disable guest trim/unmap.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool GuestTrimUnmap
       {
           get { return _guestTrimUnmap.GetValueOrDefault(); }
           set { _guestTrimUnmap = value; }
       }
       private bool? _guestTrimUnmap;

       /// <summary>
       /// Change the behavior of object rebuild in the cluster based on value. 
       /// </summary>       
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public long ObjectRepairTimerMinutes
       {
           get { return _objectRepairTimerMinutes.GetValueOrDefault(); }
           set { _objectRepairTimerMinutes = value; }
       }
       private long? _objectRepairTimerMinutes;

       /// <summary>
       /// Enable large cluster configuration in the cluster based on value.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool LargeClusterSupported
       {
           get { return _largeClusterSupported.GetValueOrDefault(); }
           set { _largeClusterSupported = value; }
       }
       private bool? _largeClusterSupported;

       /// <summary>
       /// More heavy data rebalancing scan will be initiated based on the value.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool ProactiveRebalanceEnabled
       {
           get { return _proactiveRebalanceEnabled.GetValueOrDefault(); }
           set { _proactiveRebalanceEnabled = value; }
       }
       private bool? _proactiveRebalanceEnabled;

       /// <summary>
       /// It controls how much stranded capacity the cluster can have.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public int ProactiveRebalanceThreshold
       {
           get { return _proactiveRebalanceThreshold.GetValueOrDefault(); }
           set { _proactiveRebalanceThreshold = value; }
       }
       private int? _proactiveRebalanceThreshold;

       /// <summary>
       /// Sustainability Preference Settings.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty]
       public VsanBaselinePreferenceType VsanBaselinePreference
       {
           get { return _vsanBaselinePreference.GetValueOrDefault(); }
           set { _vsanBaselinePreference = value; }
       }
       private VsanBaselinePreferenceType? _vsanBaselinePreference;

       /// <summary>
       /// Enable or disable the file service.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool FileServiceEnabled
       {
           get { return _fileServiceEnabled.GetValueOrDefault(); }
           set { _fileServiceEnabled = value; }
       }
       private bool? _fileServiceEnabled;

       /// <summary>
       /// Sets the threshold of capacity utilization.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ValidateNotNullOrEmpty]
       public VsanHealthCheckThreshold[] CapacityThreshold
       {
           get { return _capacityThreshold; }
           set { _capacityThreshold = value; }
       }
       private VsanHealthCheckThreshold[] _capacityThreshold;

       /// <summary>
       /// vSAN iSCSI VIP configuration.  
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty]
       public VsanIscsiVipConfiguration VsanIscsiVip
       {
           get { return _vsanIscsiVip; }
           set { _vsanIscsiVip = value; }
       }
       private VsanIscsiVipConfiguration _vsanIscsiVip;

       /// <summary>
       /// Enable or disable Historical health. 
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
       public bool HistoricalHealthEnabled
       {
           get { return _historicalHealthEnabled.GetValueOrDefault(); }
           set { _historicalHealthEnabled = value; }
       }
       private bool? _historicalHealthEnabled;

       /// <summary>
       /// Specifies vsan datastore to mount.
       /// Please use the "RemoteDatastores" parameter instead of this deprecated parameter
       /// for the same functionality.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(Datastore) })]
       [Obsolete("'MountRemoteDatastore' parameter is obsolete and will be removed in a future release.")]
       public Datastore[] MountRemoteDatastore
       {
           get { return _mountRemoteDataStore; }
           set
           {
               // The warning is registered whenever PowerShell binds the parameter, before any
               // validation runs.
               RegisterObsoleteWarning(Strings.Storage_SetVsanClusterConfiguration_MountRemoteDatastore_Obsolete, true);
               _mountRemoteDataStore = value; 
           }
       }
       private Datastore[] _mountRemoteDataStore;

       /// <summary>
       /// Specifies vsan datastore to Unmount.
       /// Please use the "RemoteDatastores" parameter instead of this deprecated parameter
       /// for the same functionality.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(Datastore) })]
       [Obsolete("'UnmountRemoteDatastore' parameter is obsolete and will be removed in a future release.")]
       public Datastore[] UnmountRemoteDatastore
       {
           get { return _unmountRemoteDataStore; }
           set 
           {
               RegisterObsoleteWarning(Strings.Storage_SetVsanClusterConfiguration_UnmountRemoteDatastore_Obsolete, true);
               _unmountRemoteDataStore = value; 
           }
       }
       private Datastore[] _unmountRemoteDataStore;

       /// <summary>
       /// Specifies an XCV datastore to mount.
       /// Please use the "XVCDatastores" parameter instead of this deprecated parameter
       /// for the same functionality.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(VsanHCIMeshDatastore) })]
       [Obsolete("'MountXVCDatastore' parameter is obsolete and will be removed in a future release.")]
       public VsanHCIMeshDatastore[] MountXVCDatastore
       {
           get { return _mountXVCDataStore; }
           set
           {
               RegisterObsoleteWarning(Strings.Storage_SetVsanClusterConfiguration_MountXVCDatastore_Obsolete, true);
               _mountXVCDataStore = value;
           }
       }
       private VsanHCIMeshDatastore[] _mountXVCDataStore;

       /// <summary>
       /// Specifies an XCV datastore to Unmount.
       /// Please use the "XVCDatastores" parameter instead of this deprecated parameter
       /// for the same functionality.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(VsanHCIMeshDatastore) })]
       [Obsolete("'UnmountXVCDatastore' parameter is obsolete and will be removed in a future release.")]
       public VsanHCIMeshDatastore[] UnmountXVCDatastore
       {
           get { return _unmountXVCDataStore; }
           set
           {
               RegisterObsoleteWarning(Strings.Storage_SetVsanClusterConfiguration_UnmountXVCDatastore_Obsolete, true);
               _unmountXVCDataStore = value;
           }
       }
       private VsanHCIMeshDatastore[] _unmountXVCDataStore;

       /// <summary>
       /// Specifies remote datastores to be mounted or unmounted.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(Datastore) })]
       public Datastore[] RemoteDatastores
       {
           get { return _remoteDatastores; }
           set { _remoteDatastores = value; }
       }
       private Datastore[] _remoteDatastores;

       /// <summary>
       /// Specifies xVC datastores to be mounted or unmounted.
       /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ObnArgumentTransformation(new[] { typeof(VsanHCIMeshDatastore) })]
       public VsanHCIMeshDatastore[] XVCDatastores
       {
           get { return _xvcDatastores; }
           set { _xvcDatastores = value; }
       }
       private VsanHCIMeshDatastore[] _xvcDatastores;

       /// <summary>
        /// Configuration specification of a remote vSAN cluster.
        /// </summary>
       [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
       ValidateNotNullOrEmpty]
       public RemoteVsanServerClusterConfig RemoteVsanServerClusterConfig
       {
           get { return _remoteVsanServerClusterConfig; }
           set { _remoteVsanServerClusterConfig = value; }
       }
       private RemoteVsanServerClusterConfig _remoteVsanServerClusterConfig;

        /// <summary>
        /// Whether to enable vSAN MAX storage on the cluster.
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        Alias("VsanMaxEnabled")]
        public bool VsanStorageEnabled
        {
            get { return _vsanStorageEnabled.GetValueOrDefault(); }
            set { _vsanStorageEnabled = value; }
        }
        private bool? _vsanStorageEnabled;


        /// <summary>
        /// Specifies the network to be used for the file service cluster-wide
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ObnArgumentTransformation(new[] { typeof(Network) }, Critical = false)]
        public Network FileServiceNetwork { get; set; }

        /// <summary>
        /// Specifies the vCenter Server systems on which the operation is run. The
        /// default value is the default viserver connection,
        /// represented by the global:DefaultVIServer variable.
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET),
        ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }

        /// <summary>
        /// These are the only reservation states accepted as input. Other enum values fail
        /// validation.
        /// </summary>
        private static readonly List<VsanCapacityReservationState> AllowCapacitySetState = new List<VsanCapacityReservationState> 
        {
            VsanCapacityReservationState.Disabled,
            VsanCapacityReservationState.Enforced
        };

       /// <summary>
       /// Gets list of managed entities that should be processed. 
       /// </summary>
       /// <param name="moList">List with zero or more managed entities of type EvteTo.VimAutomation.Types.V1.Vsan.VsanClusterConfiguration as first item</param>
       /// <param name="parameterName">Name of the cmdlet parameters read from</param>
       /// <param name="isServerParameterObnOnly">Indicates whether to use Server property of managed entities to filter by target servers.</param>
       protected override void GetMoListFromCmdletParameter(
            out IList<VIObjectCoreInterop> moList,
            out string parameterName,
            out bool isServerParameterObnOnly)
       {
           var retList = new List<VIObjectCoreInterop>();
           var paramNames = new List<string>();

           // Every object-typed parameter is added to one list, so all of them are resolved
           // against the selected servers in a single pass.
           if (CommonUtil.HasValue(Configuration))
           {
               retList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Configuration));
               paramNames.Add("Configuration");
           }

           if (WitnessHost != null)
           {
               retList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(WitnessHost));
               paramNames.Add("WitnessHost");
           }

            if (PreferredFaultDomain != null)
            {
                retList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(PreferredFaultDomain));
                paramNames.Add("PreferredFaultDomain");
            }

            if (StoragePolicy != null)
           {
               retList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
               paramNames.Add("StoragePolicy");
           }

            if (StoragePolicyForIscsiTargetService != null)
            {
                retList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicyForIscsiTargetService));
                paramNames.Add("StoragePolicyForIscsiTargetService");
            }

            if (FileServiceNetwork != null)
            {
                retList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileServiceNetwork));
                paramNames.Add("FileServiceNetwork");
            }

            // When no parameter supplied an object, both outputs are null rather than an empty
            // list.
            if (retList.Count > 0)
            {
                moList = retList;
                parameterName = String.Join(", ", paramNames.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            // The Server parameter only narrows how names are resolved to objects.
            isServerParameterObnOnly = true;
       }

       public void WriteOutput(object obj)
       {
           base.WriteObject(obj);
       }

       //
       // Health check threshold
       //
       private void validateCapacityThreshold(VsanHealthCheckThreshold[] capacityThreshold)
       {
           // Each threshold target may appear only once. Two entries with the same target throw on
           // the second one.
           var targets = new HashSet<VsanHealthCheckThresholdTarget>();
           for (int i = 0; i < capacityThreshold.Length; ++i)
           {
               if (targets.Contains(capacityThreshold[i].Target))
               {
                   throw new ParameterBindingException(Strings.Vsan_SetClusterConfiguration_HealthCheckValue);
               }
               targets.Add(capacityThreshold[i].Target);
           }

       }

        //
        // Remote stretched cluster datastores - no datastores or multiple datastores are selected
        //
        private void validataRemoteStretchedClusterDatastore(RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, Datastore[] mountDatastores)
        {
            // Exactly one datastore to mount is required. For example, null, zero or two
            // datastores all throw.
            if (mountDatastores == null || mountDatastores.Length != 1)
            {
                throw new ParameterBindingException(Strings.Vsan_SetClusterConfiguration_NoMatchingRemoteDatastore);
            }
        }

        /// <summary>
        /// Vaidate on different parameters passed to the CmdLet
        /// </summary>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
       {
           //
           // Datastore parameters (either use both deprecated parameters or the new one, but not all together)
           //
           if (_mountRemoteDataStore != null || _unmountRemoteDataStore != null)
           {
               // The deprecated mount/unmount pair and the new parameter are mutually exclusive.
               // Using one deprecated parameter alone with the new one already fails.
               if (_remoteDatastores != null)
               {
                   throw new ParameterBindingException("Cannot use both deprecated parameters (MountRemoteDatastore/UnmountRemoteDatastore) and the new RemoteDatastores parameter. Use RemoteDatastores parameter instead.");
               }
           }

           if (_mountXVCDataStore != null || _unmountXVCDataStore != null)
           {
               if (_xvcDatastores != null)
               {
                   throw new ParameterBindingException("Cannot use both deprecated parameters (MountXVCDatastore/UnmountXVCDatastore) and the new XVCDatastores parameter. Use XVCDatastores parameter instead.");
               }
           }


           //
           // Remote stretched cluster parameter, requires datastore
           //
           if (RemoteVsanServerClusterConfig != null)
           {
                // Select the right datastore for validation
                Datastore [] mountDatastores = _remoteDatastores != null ? _remoteDatastores : _mountRemoteDataStore;
                validataRemoteStretchedClusterDatastore(RemoteVsanServerClusterConfig, mountDatastores);
            }

            //
            // Capacity health check threshold – validation
            //
            if (_capacityThreshold != null)
           {
               validateCapacityThreshold(_capacityThreshold);
           }

           // An interval of 0 skips the range check and is passed through. Any other value must
           // lie in 15..1440 inclusive, so 14 and 1441 are rejected and 15 and 1440 pass.
           if (_healthCheckIntervalMinutes.HasValue && HealthCheckIntervalMinutes != 0)
           {
               if (HealthCheckIntervalMinutes < 15 || HealthCheckIntervalMinutes > 1440)
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_HealthCheckIntervalValue);
               }
           }

           // Enabling stretched cluster needs both a preferred fault domain and a witness host.
           // Disabling it needs neither.
           if (_stretchedClusterEnabled.HasValue && _stretchedClusterEnabled.Value)
           {
               if (PreferredFaultDomain == null || WitnessHost == null)
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_FaultDomainOrWitnessHostNotSpecified);
               }
           }

           // This check runs only when exactly one configuration is given. With several
           // configurations and a fault domain, DoWork throws before any cluster is changed.
           if(Configuration.Length == 1 && PreferredFaultDomain != null && !Configuration[0].Cluster.Equals(PreferredFaultDomain.Cluster))
               throw new ParameterBindingException(string.Format(Strings.Vsan_SetVsanClusterConfiguration_PreferredFaultDomainNotInCluster,Configuration[0].Cluster));

           if (WitnessHost == null)
           {
               // Witness disk details have no meaning without a witness host, so any of them alone
               // throws.
               if (WitnessHostCacheDisk != null || WitnessHostCapacityDisk != null || WitnessHostStoragePoolDisk != null)
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_DiskGroupDetailsWithoutWitnessHost);
               }
           }
           else
           {
               // Cache and capacity disks must be given together to form a disk group.
               if (WitnessHostCacheDisk != null && WitnessHostCapacityDisk == null)
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_WitnessHostCacheDiskWithoutCapacityDisk);
               }
               else if (WitnessHostCacheDisk == null && WitnessHostCapacityDisk != null)
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_WitnessHostCapacityDiskWithoutCacheDisk);
               }

               // A storage pool disk excludes cache and capacity disks, so the two layouts cannot
               // be mixed.
               if (WitnessHostStoragePoolDisk != null && (WitnessHostCacheDisk != null || WitnessHostCapacityDisk != null))
               {
                   throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_WitnessHostStoragePoolDiskSpecified);
               }
           }

           // A performance storage policy is rejected only when the service is explicitly
           // disabled. Leaving it unset allows the policy.
           if (_performanceServiceEnabled.HasValue && !_performanceServiceEnabled.Value && StoragePolicy != null)
           {
               throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_StoragePolicySpecified);
           }

           // Enabling the iSCSI target service requires a default network interface.
           if (_iscsiTargetServiceEnabled.HasValue && _iscsiTargetServiceEnabled.Value &&
             DefaultIscsiNetworkInterface == null)
           {
               throw new ParameterBindingException(
                   Strings.Vsan_SetVsanClusterConfiguration_NetworkInterfaceNotSpecified);
           }

           // When no authentication type was given, the enum's default value is compared against
           // None. Any type other than None needs an incoming CHAP user and a non-empty incoming
           // secret.
           if (_defaultIscsiTargetAuthenticationType.GetValueOrDefault() != VsanIscsiTargetAuthenticationType.None)
           {
               var incomingSecret = DefaultIncomingChapSecret == null ? 
                   null : CommonUtil.ConvertSecureStringToString(DefaultIncomingChapSecret);

               if (string.IsNullOrEmpty(DefaultIncomingChapUser) || string.IsNullOrEmpty(incomingSecret))
               {
                   throw new ParameterBindingException(
                       Strings.Vsan_SetVsanClusterConfiguration_IncomingChapUserOrSecretNotSpecified);
               }

               if (_defaultIscsiTargetAuthenticationType.GetValueOrDefault() == VsanIscsiTargetAuthenticationType.MutualChap)
               {
                   var outgoingSecret = DefaultOutgoingChapSecret == null ?
                       null : CommonUtil.ConvertSecureStringToString(DefaultOutgoingChapSecret);

                   if (string.IsNullOrEmpty(DefaultOutgoingChapUser) || string.IsNullOrEmpty(outgoingSecret))
                   {
                       throw new ParameterBindingException(
                           Strings.Vsan_SetVsanClusterConfiguration_OutgoingChapUserOrSecretNotSpecified);
                   }

                   // For Mutual authentication, the incoming and outgoing secrets are compared as
                   // plain strings and must differ.
                   if (string.Compare(incomingSecret, outgoingSecret) == 0)
                   {
                       throw new ParameterBindingException(
                           Strings.Vsan_SetVsanClusterConfiguration_IncomingAndOutgoingChapSecretsAreSame);
                   }
               }
           }

           // A TCP port alone is rejected, because the port applies to the default network
           // interface.
           if (_defaultIscsiTcpPort.HasValue && DefaultIscsiNetworkInterface == null)
           {
               throw new ParameterBindingException(
                   Strings.Vsan_SetVsanClusterConfiguration_PortSpecifiedNetworkInterfaceNotSpecified);
            }

            // The value must lie in 0..512 inclusive. Checking the field means an unset value is
            // never range-checked.
            if (_resyncThrottlingMbps.HasValue && (_resyncThrottlingMbps < 0 || _resyncThrottlingMbps > 512) )
            {
                throw new ParameterBindingException(string.Format(Strings.Vsan_SetVsanClusterConfiguration_ResyncThrottlingMbpsNotValid, ResyncThrottlingMbps));
            }

            // Enabling file services requires a network, while disabling does not.
            if(_fileServiceEnabled.HasValue && _fileServiceEnabled.Value && FileServiceNetwork == null)
            {
                throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_FileServiceEnableNetworkNotSpecified);
            }

           // The two reservation states must be given together. Giving only one throws, even if
           // that one value is allowed.
           if (_hostRebuildReservationState.HasValue != _vsanOperationReservationState.HasValue)
           {
               throw new ParameterBindingException(Strings.Vsan_SetVsanClusterConfiguration_CapacityReservationMissingOne);
           }
           else if (_hostRebuildReservationState.HasValue && _vsanOperationReservationState.HasValue)
           {
               // Only the states in AllowCapacitySetState are accepted for either reservation.
               if (!AllowCapacitySetState.Contains(_hostRebuildReservationState.Value))
               {
                   throw new ParameterBindingException(string.Format(Strings.Vsan_SetVsanClusterConfiguration_CapacityReservationInvalidInput, "HostRebuildReservationState"));
               }
               if (!AllowCapacitySetState.Contains(_vsanOperationReservationState.Value))
               {
                   throw new ParameterBindingException(string.Format(Strings.Vsan_SetVsanClusterConfiguration_CapacityReservationInvalidInput, "VsanOperationReservationState"));
               }
           }
           
           
            // Reaching this point means every cross-parameter rule passed, since each failure
            // throws instead of returning false.
            return true;
       }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            var tasks = new List<TaskInterop>();

            // detect parameters in the list
            var configsToSet = new List<VsanClusterConfiguration>();
            VMHost witnessHost = null;
            VsanFaultDomain preferredFaultDomain = null;
            SpbmStoragePolicy storagePolicyForiscsiTargetService = null;
            SpbmStoragePolicy storagePolicy = null;
            Network fileServiceNetwork = null;
            foreach (var mo in moList)
            {
                // moList mixes the clusters with the resolved helper objects. Their types decide
                // which local each object fills, and the last match of a type wins.
                if (mo is VsanClusterConfiguration)
                {
                    var config = (mo as VsanClusterConfiguration);
                    var msg = string.Format(Strings.Vsan_SetVsanClusterConfiguration_DoWork, config.Cluster.Name);
                    // Each cluster is confirmed on its own, since ConfirmImpact is High. Clusters
                    // the user declines are dropped without error.
                    if (ShouldProcess(msg))
                    {
                        configsToSet.Add(config);
                    }
                }
                else if (mo is VMHost)
                {
                    witnessHost = mo as VMHost;
                }
                else if (mo is VsanFaultDomain)
                {
                    preferredFaultDomain = mo as VsanFaultDomain;
                }
                else if (mo is SpbmStoragePolicy)
                {
                    var spbmStoragePolicy = mo as SpbmStoragePolicy;
                    // Policies are matched back to their parameter by Id, because both policy
                    // parameters resolve to the same type.
                    if (StoragePolicyForIscsiTargetService != null && StoragePolicyForIscsiTargetService.Id == spbmStoragePolicy.Id)
                    {
                        storagePolicyForiscsiTargetService = spbmStoragePolicy;
                    }
                    if (StoragePolicy != null && StoragePolicy.Id == spbmStoragePolicy.Id)
                    {
                        storagePolicy = spbmStoragePolicy;
                    }
                }
                else if(mo is Network)
                {
                    fileServiceNetwork = mo as Network;
                }
            }
            
            // Changes are applied only in the default parameter set. For any other set, nothing is
            // written.
            if (ParameterSetName == DEFAULT_PARAMETER_SET)
            {
                // Can only set preferred fault domain on a single cluster
                if( (preferredFaultDomain != null && configsToSet.Count > 1))
                {
                    throw new VimException("Vsan_SetVsanClusterConfiguration_MultipleClusterPreferredFaultDomain",
                       EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidData, Strings.Vsan_SetVsanClusterConfiguration_MultipleClusterPreferredFaultDomain,
                       EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error, null, null, null,
                       client.VIClient.ConnectionId);
                }

                foreach (var configToSet in configsToSet)
                {
                    VsanClusterConfiguration config;
                    // Each cluster gets its own call with the same settings. Nullable fields stay
                    // null when not given, and AllowReducedRedundancy falls back to false.
                    try
                    {
                        // Set the vSAN cluster configuration.
                        config = client.VsanService.SetVsanClusterConfiguration(
                            configToSet,
                            _spaceEfficiencyEnabled,
                            _spaceCompressionEnabled,
                            _allowReducedRedundancy.GetValueOrDefault(false),
                            _performanceServiceEnabled,
                            storagePolicy,
                            _healthCheckIntervalMinutes,
                            _stretchedClusterEnabled,
                            preferredFaultDomain,
                            witnessHost,
                            WitnessHostCacheDisk,
                            WitnessHostCapacityDisk,
                            WitnessHostStoragePoolDisk,
                            _iscsiTargetServiceEnabled,
                            _deconvergedNetConfigEnabled,
                            DefaultIscsiNetworkInterface,
                            _defaultIscsiTcpPort,
                            _defaultIscsiTargetAuthenticationType,
                            DefaultIncomingChapUser,
                            DefaultIncomingChapSecret,
                            DefaultOutgoingChapUser,
                            DefaultOutgoingChapSecret,
                            storagePolicyForiscsiTargetService,
                            AddSilentHealthCheck,
                            RemoveSilentHealthCheck,
                            _resyncThrottlingMbps, 
                            _siteReadLocalityEnabled,
                            _customizedSwapObjectEnabled,
                            _guestTrimUnmap,
                            _largeClusterSupported,
                            _objectRepairTimerMinutes,
                            _proactiveRebalanceEnabled,
                            _proactiveRebalanceThreshold,
                            _vsanBaselinePreference,
                            _fileServiceEnabled,
                            fileServiceNetwork,
                            _hostRebuildReservationState,
                            _vsanOperationReservationState,
                            _capacityThreshold,
                            _vsanIscsiVip,
                            _historicalHealthEnabled,
                            _mountRemoteDataStore,
                            _unmountRemoteDataStore,
                            RemoteVsanServerClusterConfig,
                            _mountXVCDataStore,
                            _unmountXVCDataStore,
                            _remoteDatastores,
                            _xvcDatastores,
                           _vsanStorageEnabled);
                    }
                    catch (VimException vimException)
                    {
                        // A failure on one cluster is reported and skipped, so the remaining
                        // clusters are still processed. No output is written for the failed
                        // cluster.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                        continue;
                    }

                    WriteOutput(config);
                }
            }

            // The list is always empty here, because results are written directly per cluster
            // instead of being returned as tasks.
            return tasks;
        }
    }
}
