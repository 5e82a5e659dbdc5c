/*
 * Assembles a read-only snapshot of one cluster's vSAN settings.
 * GetUpdatedVsanClusterConfiguration asks the health, stretched-cluster, cluster-config,
 * iSCSI-target and performance services for data, resolves the references they return into
 * inventory objects, and passes about forty values to the VsanClusterConfigurationImpl
 * constructor. Each optional feature block is gated by an API-version check, and a value whose
 * gate fails stays null (or false) rather than being queried. The private helpers turn wire
 * strings into enum values and back; the baseline-preference and threshold-target helpers report
 * unrecognized input through the core ErrorService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Network;
using EvteTo.VimAutomation.ViCore.Util10;
using VimClusterVSANWitnessHostInfo = EvteTo.Vsan.Views.VimClusterVSANWitnessHostInfo;
using VsanAdvancedDatastoreConfig = EvteTo.Vsan.Views.VsanAdvancedDatastoreConfig;
using VsanIscsiTargetServiceDefaultConfigSpec = EvteTo.Vsan.Views.VsanIscsiTargetServiceDefaultConfigSpec;
using VsanIscsiTargetAuthSpec = EvteTo.Vsan.Views.VsanIscsiTargetAuthSpec;
using VsanObjectInformation = EvteTo.Vsan.Views.VsanObjectInformation;
using VsanIscsiVipConfigSpec = EvteTo.Vsan.Views.VsanIscsiVipConfigSpec;
using VsancapacityReservationInfo = EvteTo.Vsan.Views.VsanCapacityReservationInfo;
using VsanIscsiVipConfigImpl = EvteTo.VimAutomation.Storage.Impl.V1.Vsan.VsanIscsiVipConfigImpl;
using VsanHCIMeshDatastore = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanHCIMeshDatastore;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using Network = EvteTo.VimAutomation.ViCore.Types.V1.Network.Network;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        #region Internal methods

        /// <summary>
        /// Returns null when the cluster does not have vSAN enabled; otherwise it builds the
        /// configuration. FaultException from any service call becomes a ViError tied to this
        /// cluster and connection.
        /// </summary>
        internal VsanClusterConfigurationImpl GetUpdatedVsanClusterConfiguration(Cluster cluster)
        {
            // The cluster is fetched again by id with the second argument set to true, and the
            // constructor below receives this object rather than the one the caller passed in.
            var entity = _client.VIClient.MoService.GetMoById<ClusterInterop>(cluster.Id, true);
            // VsanEnabled is compared with true, so both false and null skip all the vSAN queries
            // and return null.
            if (entity.VsanEnabled != true)
            {
                return null;
            }
            // All vSAN service calls below take a managed object reference, so the string id is
            // converted once and reused.
            var entityMoref = Utilities.ConvertToMoRef(cluster.Id);

            try
            {
                // Only HclDbLastUpdate from this result is passed on to the configuration object.
                var hclResult = _healthService.VsanVcClusterGetHclInfo(entityMoref,
                                                                       false,
                                                                       false,
                                                                       null);
                var interval = _healthService.VsanHealthQueryVsanClusterHealthCheckInterval(entityMoref);
                VsanFaultDomain faultDomain = null;
                // A stretched cluster reports a preferred fault domain by name; when no name comes
                // back, faultDomain stays null.
                var preferredFaultDomainInfo = _stretchedClusterService.VSANVcGetPreferredFaultDomain(entityMoref);
                if (preferredFaultDomainInfo.PreferredFaultDomainName != null)
                {
                    // The name is resolved within this cluster only, and FirstOrDefault gives null
                    // if no matching fault domain is found.
                    faultDomain = GetVsanFaultDomain(new[] { cluster as ClusterInterop }, null,
                        new [] { preferredFaultDomainInfo.PreferredFaultDomainName }).FirstOrDefault();
                }

                // Stays null on vSAN API versions below 6.6, where the silent-check query is not
                // made.
                string[] skippedChecks = null;

                // Some health check system methods are available in vSAN 6.6+ only.
                // To avoid API version check failures silent health checks must be skipped for pre-6.6 releases.
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6))
                {
                    skippedChecks = _healthService.VsanHealthGetVsanClusterSilentChecks(entityMoref);
                }

                VMHost witnessHost = null;
                VimClusterVSANWitnessHostInfo[] witnessInfo = _stretchedClusterService.VSANVcGetWitnessHosts(entityMoref);
                // Only the first witness entry is used; an empty array or an entry with no host
                // leaves witnessHost null.
                if (witnessInfo.Length > 0 && witnessInfo[0].Host != null)
                {
                    var witnessId = Utilities.ConvertToStringId(witnessInfo[0].Host);
                    witnessHost = this._client.VIClient.MoService.GetMoById<VMHostInterop>(witnessId, true);
                }

                // Every later block reads from this one config result, so it must be fetched
                // before any of them.
                var config = _clusterConfigService.VsanClusterGetConfig(entityMoref);
                VsanHealthCheckThreshold[] thresholdArray = null;
                // Thresholds are converted only when a health config is present; otherwise
                // thresholdArray stays null.
                if (config.VsanHealthConfig != null)
                {
                    thresholdArray = convertVsanHealthCheckThreshold(config.VsanHealthConfig.HealthCheckThresholdSpec);
                }

                VsanIscsiVipConfiguration vipConfig = null;

                // The null-conditional chain makes the comparison false when IscsiConfig or
                // VipConfigs is null, so vipConfig then stays null.
                if (config.IscsiConfig?.VipConfigs?.Length > 0)
                {
                    // Each pass replaces vipConfig, so only the last spec in the array ends up in
                    // the result.
                    foreach (VsanIscsiVipConfigSpec localConfig in config.IscsiConfig.VipConfigs)
                    {
                        // Any of the IPv4, IPv6, distributed-switch or standard-switch sections
                        // may be absent; each missing section leaves its fields null.
                        var vipAddress = localConfig.V4NetworkConfig?.IpAddress;
                        var vipgatewayAddress = localConfig.V4NetworkConfig?.Gateway;
                        var ipv4Subnet = localConfig.V4NetworkConfig?.Subnet;
                        var vipIpv6Address = localConfig.V6NetworkConfig?.IpAddress;
                        var vipv6gatewayAddress = localConfig.V6NetworkConfig?.Gateway;
                        var ipv6Subnet = localConfig.V6NetworkConfig?.Subnet;
                        var portGroupName = localConfig.DistributedSwitchConfig?.PortGroup?.ToString();
                        var dvsUuid = localConfig.DistributedSwitchConfig?.DvsUuid;
                        var vswitchName = localConfig.VswitchConfig?.VswitchName;
                        var vlanId = localConfig.VswitchConfig?.VlanId;
                        // The cast needs Enabled to carry a value for every spec in the array.
                        bool enabled = (bool)localConfig.Enabled;
                        vipConfig = new VsanIscsiVipConfigImpl(enabled, vipAddress, vipgatewayAddress, ipv4Subnet, vipIpv6Address, vipv6gatewayAddress, ipv6Subnet, vlanId, vswitchName, dvsUuid, portGroupName);
                    }
                }

                // Populate health system configuration
                bool? historicalHealthEnabled = default(bool?);
                // Null whenever the health config or its historical section is absent.
                historicalHealthEnabled = config?.VsanHealthConfig?.HistoricalHealthConfig?.Enabled;

                bool? vsanESAConfigurationEnabled = config.VsanEsaEnabled;

                // Lite mode is true only when Mode equals "Mode_Storage"; a null Mode gives false.
                bool? vsanLiteModeEnabled = new bool?(config.Mode?.Equals("Mode_Storage") ?? false);
                // An explicit ESA false overrides lite mode to false, while an ESA value of null
                // or true keeps it. Example: Mode "Mode_Storage" with VsanEsaEnabled false gives
                // false; with VsanEsaEnabled null it stays true.
                vsanLiteModeEnabled = vsanESAConfigurationEnabled != null && !((bool)vsanESAConfigurationEnabled) ? new bool?(false) : vsanLiteModeEnabled;

                Datastore[] remoteDatastore = null;

                // Remote datastores are read only from the advanced datastore config type on vSAN
                // 7.0U1 or later; in every other case remoteDatastore stays null.
                if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U1") && config.DatastoreConfig != null)
                {
                    if (config.DatastoreConfig is VsanAdvancedDatastoreConfig)
                    {
                        int i = 0;
                        if (((VsanAdvancedDatastoreConfig)config.DatastoreConfig).RemoteDatastores != null)
                        {
                            EvteTo.Vim.ManagedObjectReference[] objectRef = ((VsanAdvancedDatastoreConfig)config.DatastoreConfig).RemoteDatastores;
                            // The array is sized to match the reference array, and i fills it in
                            // the same order as the references.
                            remoteDatastore = new Datastore[objectRef.Length];
                            foreach (var moref in objectRef)
                            {
                                var moid = MoHelper.ConvertToStringId(objectRef[i]);
                                // Each remote datastore reference is resolved into a full
                                // datastore object through the managed-object service.
                                remoteDatastore[i] = _client.VIClient.MoService.GetMoById<DatastoreInterop>(moid, true);
                                i++;
                            }
                        }
                    }
                }

                //initialize xVc related info
                VsanHCIMeshDatastore[] vsanHCIMeshDatastore = null;
                // Entries are collected here and copied to an array only when at least one
                // cross-vCenter datastore exists, so vsanHCIMeshDatastore is null rather than
                // empty otherwise.
                List<VsanHCIMeshDatastore> datastoreIdVCUuidList = new List<VsanHCIMeshDatastore>();
                if (_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.2") && config.XvcDatastoreConfig != null
                    && config.XvcDatastoreConfig.XvcDatastores != null && config.XvcDatastoreConfig.XvcDatastores.Length > 0)
                {
                    foreach (var localdataStore in config.XvcDatastoreConfig.XvcDatastores)
                    {
                        // Each entry pairs the datastore's string id with the vCenter that owns
                        // it.
                        var tempVsanHCIMeshDatastore = new VsanHCIMeshDatastoreImpl(
                            MoHelper.ConvertToStringId(localdataStore.Datastore), localdataStore.OwnerVc
                            );
                        datastoreIdVCUuidList.Add(tempVsanHCIMeshDatastore);
                    }
                    vsanHCIMeshDatastore = datastoreIdVCUuidList.ToArray();
                }

                //initialize deconverged network
                bool? deconvergedNetLayerEnabled = default(bool?);
                if (_client.VsanViewService.IsVsanApiVersionSupported("8.0.0.4"))
                    deconvergedNetLayerEnabled = config.DeconvergedNetConfig?.Enabled;
                bool? iscsiserviceenabled = default(bool?);
                string iscsinetworkinterface = null;
                int? iscsiport = default(int?);
                SpbmStoragePolicy objecthomeobjectprofile = null;
                VsanIscsiTargetAuthenticationType? iscsiauthenticationtype = default(VsanIscsiTargetAuthenticationType?);
                string targetuser = null;
                string initiatoruser = null;

                // This gate checks the vCenter API version through the connectivity service, not
                // the vSAN API version used by the other gates.
                if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
                {
                    if (config.IscsiConfig != null)
                    {
                        bool? enabled = config.IscsiConfig.Enabled;
                        // A null Enabled leaves every iSCSI field below null, which differs from
                        // an explicit false.
                        if (enabled != null)
                        {
                            iscsiserviceenabled = config.IscsiConfig.Enabled;
                            // Port, interface, authentication and home-object details are read
                            // only when the target service is on; when it is off, only
                            // iscsiserviceenabled is set, to false.
                            if (iscsiserviceenabled == true)
                            {
                                // DefaultConfig and its auth spec are read without null checks, so
                                // both must be present whenever the service reports itself
                                // enabled.
                                VsanIscsiTargetServiceDefaultConfigSpec defaultConfig = config.IscsiConfig.DefaultConfig;
                                iscsinetworkinterface = defaultConfig.NetworkInterface;
                                iscsiport = defaultConfig.Port;
                                VsanIscsiTargetAuthSpec authSpec = defaultConfig.IscsiTargetAuthSpec;
                                // A null AuthType leaves the authentication type and both user
                                // names null.
                                if (authSpec.AuthType != null)
                                {
                                    iscsiauthenticationtype = GetIscsiAuthenticationType(authSpec.AuthType);
                                    targetuser = authSpec.UserNameAttachToTarget;
                                    initiatoruser = authSpec.UserNameAttachToInitiator;
                                }

                                // Fetching the home object takes one more call to the iSCSI target
                                // system; its storage policy UUID becomes the home object profile.
                                VsanObjectInformation homeObjectId = _iscsiTargetSystem.VsanVitGetHomeObject(entityMoref);
                                // A home object without a profile UUID gives a null policy instead
                                // of an empty one.
                                objecthomeobjectprofile = (homeObjectId.SpbmProfileUuid == null)
                                    ? null
                                    : new SpbmStoragePolicyImpl(homeObjectId.SpbmProfileUuid,
                                                                    _client.VIClient.ConnectionId);
                            }
                        }
                    }
                }

                int? vsanComponentRepairDelaySeconds = default(int?);
                // Needs vSAN 6.6 and a resync limit config; the ResyncIops value is stored in
                // vsanComponentRepairDelaySeconds.
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6) &&
                    config.ResyncIopsLimitConfig != null)
                {
                    vsanComponentRepairDelaySeconds = config.ResyncIopsLimitConfig.ResyncIops;
                }

                //Data at rest encryption
                bool? dataEncryptionEnabled = default(bool?);
                bool? dataEncryptionInTransitionEnabled = default(bool?);
                KeyProvider keyprovider = null;
                bool? eraseDisksBeforeUse = default(bool?);

                // Data-at-rest encryption DataEncryptionConfig is available on vSAN 6.6+
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6) &&
                    config.DataEncryptionConfig != null)
                {
                    dataEncryptionEnabled = config.DataEncryptionConfig.EncryptionEnabled;
                    // The Changing flag is stored as dataEncryptionInTransitionEnabled.
                    dataEncryptionInTransitionEnabled = config.DataEncryptionConfig.Changing;
                    if (config.DataEncryptionConfig.KmsProviderId != null)
                    {
                        // The key provider is looked up by its id, and FirstOrDefault gives null
                        // when no provider matches.
                        keyprovider = _client.EncryptionService.GetKeyProviderById(new[]
                        {
                            config.DataEncryptionConfig.KmsProviderId.Id
                        }).FirstOrDefault();
                    }
                    eraseDisksBeforeUse = config.DataEncryptionConfig.EraseDisksBeforeUse;
                }

                string perfserviceprofileid = null;
                bool perfserviceenabled = false;

                // From vSAN 6.7, the performance service state comes from the cluster config;
                // older versions take the else branch instead.
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 7))
                {
                    if (config.PerfsvcConfig != null)
                    {
                        // A profile id is taken only when the profile is a
                        // VirtualMachineDefinedProfileSpec; any other profile type leaves it null.
                        perfserviceenabled = config.PerfsvcConfig.Enabled;
                        if (config.PerfsvcConfig.Profile is VirtualMachineDefinedProfileSpec)
                            perfserviceprofileid = ((VirtualMachineDefinedProfileSpec)config.PerfsvcConfig.Profile).ProfileId;
                    }
                }
                else
                {
                    // PerfsvcConfig doesn't exist on old vCenter instance.
                    var perfConfig = _perfService.VsanPerfQueryStatsObjectInformation(entityMoref);
                    // On older versions the performance service counts as enabled when its stats
                    // object has a non-empty UUID; a null result gives false.
                    perfserviceenabled = !string.IsNullOrEmpty(perfConfig?.VsanObjectUuid);
                    perfserviceprofileid = perfConfig?.SpbmProfileUuid;
                }

                SpbmStoragePolicy performanceServiceStoragePolicy = null;

                // A disabled performance service gives a null policy, whatever profile id was
                // found.
                if (perfserviceenabled)
                {
                    // When no profile id is known, the policy from GetDefaultVsanStoragePolicy for
                    // this cluster is used instead.
                    performanceServiceStoragePolicy = perfserviceprofileid != null ?
                        (SpbmStoragePolicy)new SpbmStoragePolicyImpl(perfserviceprofileid, _client.VIClient.ConnectionId)
                        : GetDefaultVsanStoragePolicy(entity);
                }

                long? objectRepairTimer = default(long?);

                bool? largeScaleClusterEnabled = default(bool?);
                bool? customizedSwapEnabled = default(bool?);
                bool? automaticRebalanceEnabled = default(bool?);
                bool? remoteAccessEnabled = default(bool?);

                if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 6.7U1"))
                {
                    // remoteAccessEnabled takes its value from UnmapConfig.Enable, and only on
                    // vSAN 6.7U1 or later.
                    remoteAccessEnabled = config?.UnmapConfig?.Enable;
                }

                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 7))
                {
                    customizedSwapEnabled = config?.ExtendedConfig?.EnableCustomizedSwapObject;
                    largeScaleClusterEnabled = config?.ExtendedConfig?.LargeScaleClusterSupport;
                    objectRepairTimer = config?.ExtendedConfig?.ObjectRepairTimer;
                    // The flag is the inverse of DisableSiteReadLocality, and null stays null.
                    // Example: DisableSiteReadLocality true gives false, false gives true.
                    automaticRebalanceEnabled = (config?.ExtendedConfig?.DisableSiteReadLocality == null
                                                 ? default(bool?)
                                                 : (config?.ExtendedConfig?.DisableSiteReadLocality != true));
                }

                VsanBaselinePreferenceType? baselinePreference = null;
                bool? vumProactiveRebalanceEnabled = null;
                int? vumProactiveRebalanceThreshold = null;

                if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 6.7U3"))
                {
                    // Proactive rebalance settings and the baseline preference are read only on
                    // vSAN 6.7U3 or later.
                    vumProactiveRebalanceEnabled = config?.ExtendedConfig?.ProactiveRebalanceInfo?.Enabled;
                    vumProactiveRebalanceThreshold = config?.ExtendedConfig?.ProactiveRebalanceInfo?.Threshold;
                    // A null or unknown preference string maps to null; see
                    // GetVsanBaselinePreferenceType.
                    baselinePreference = GetVsanBaselinePreferenceType(config?.VumConfig?.BaselinePreferenceType);
                }

                // FileService configuration available on vSAN 7.0.
                bool? fileServiceEnabled = default(bool?);
                Network network = null;

                if (_client.VsanViewService.IsVsanApiVersionSupported(7, 0))
                {
                    fileServiceEnabled = config?.FileServiceConfig?.Enabled;
                    EvteTo.Vim.ManagedObjectReference networkreference = config?.FileServiceConfig?.Network;
                    if (networkreference != null)
                    {
                        // The file service network is looked up by the reference's string form,
                        // and the first match or null is kept.
                        network = _client.VIClient.InventoryService.GetVirtualNetworkStream(new[] { networkreference.ToString() }, null, null, null, true).FirstOrDefault();
                    }
                }

                VsanCapacityReservationState? vsanHostRebuildCapacityReservationState = null;
                VsanCapacityReservationState? vsanOperationsReserveCapacityReservationState = null;

                if (_client.VsanViewService.IsVsanApiVersionSupported("vSAN 7.0U1"))
                {
                    // Both reservation states stay null below vSAN 7.0U1 or when no reservation
                    // info is returned.
                    VsancapacityReservationInfo vsanCapacityReservationInfo = config?.ExtendedConfig?.CapacityReservationInfo;
                    if (vsanCapacityReservationInfo != null)
                    {
                        vsanHostRebuildCapacityReservationState = VsanProxyObjectHelper.ConvertStringToVsanCapacityReservationState(vsanCapacityReservationInfo.HostRebuildThreshold);
                        vsanOperationsReserveCapacityReservationState = VsanProxyObjectHelper.ConvertStringToVsanCapacityReservationState(vsanCapacityReservationInfo.VsanOpSpaceThreshold);
                    }
                }

                // Arguments are positional and many share types such as bool? and string, so their
                // order must exactly match the VsanClusterConfigurationImpl constructor.
                return new VsanClusterConfigurationImpl(_client, entity, automaticRebalanceEnabled, customizedSwapEnabled, remoteAccessEnabled,
                        objectRepairTimer, largeScaleClusterEnabled, config.DataEfficiencyConfig?.DedupEnabled, config.DataEfficiencyConfig?.CompressionEnabled,
                        perfserviceenabled, performanceServiceStoragePolicy, hclResult.HclDbLastUpdate, interval, faultDomain, witnessHost,
                        iscsiserviceenabled, deconvergedNetLayerEnabled, iscsinetworkinterface, iscsiport, iscsiauthenticationtype, targetuser, initiatoruser,
                        objecthomeobjectprofile, skippedChecks, dataEncryptionEnabled, dataEncryptionInTransitionEnabled,
                        keyprovider, eraseDisksBeforeUse, vsanComponentRepairDelaySeconds,
                        baselinePreference, vumProactiveRebalanceEnabled, vumProactiveRebalanceThreshold, fileServiceEnabled, network,
                        vsanHostRebuildCapacityReservationState, vsanOperationsReserveCapacityReservationState, thresholdArray, vipConfig, historicalHealthEnabled,
                        remoteDatastore, vsanESAConfigurationEnabled, vsanLiteModeEnabled, vsanHCIMeshDatastore);
            }
            catch (FaultException ex)
            {
                // The resource key names the error message, and the cluster is the target object
                // attached to the resulting ViError.
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex,
                                                                           cluster,
                                                                           "Storage_Impl_VsanServiceImpl_ErrorFetchingVsanConfiguration",
                                                                           _client.VIClient.ConnectionId);
            }
            catch (Exception ex)
            {
                // Exceptions other than FaultException are rethrown without being converted.
                throw ex;
            }
        }

        // convert string to VsanBaselinePreferenceType
        private VsanBaselinePreferenceType? GetVsanBaselinePreferenceType(string baselineType)
        {
            // Stays null for null, for "VsanBaselinePreferenceType_Unknown", and for any
            // unrecognized string.
            VsanBaselinePreferenceType? type = null;
            switch (baselineType)
            {
                // The matching is case-sensitive, so "LatestPatch" falls through to the default
                // branch.
                case "latestPatch":
                    type = VsanBaselinePreferenceType.LATEST_PATCH;
                    break;

                case "latestRelease":
                    type = VsanBaselinePreferenceType.LATEST_RELEASE;
                    break;

                case "noRecommendation":
                    type = VsanBaselinePreferenceType.NoRecommendation;
                    break;

                // The server's unknown marker and a missing value are both accepted silently and
                // give null.
                case "VsanBaselinePreferenceType_Unknown":
                    break;

                case null:
                    break;

                default:
                    // Any other string is reported as a severe invalid-argument error carrying the
                    // offending value; if ProcessError returns, the method returns null.
                    var error = new ViError("Storage_Impl_VsanServiceImpl_GetVsanBaselinePreferenceTypeError",
                        ErrorCategory.InvalidArgument,
                        baselineType,
                        VimExceptionSeverity.Severe,
                        connectionId: _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                    break;
            }
            return type;
        }

        /// <summary>
        /// Maps a threshold target string onto the enum; the strings must match those produced by
        /// convertToString so that values round-trip.
        /// </summary>
        private VsanHealthCheckThresholdTarget GetHealthCheckThresholdTarget(string targetType)
        {
            // Unrecognized input is reported through ProcessError, and if that call returns the
            // result falls back to DISKSPACE_VSAN_DATASTORE.
            VsanHealthCheckThresholdTarget targetResult = VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_DATASTORE;
            switch (targetType)
            {
                case "diskspace_vsan_datastore":
                    targetResult = VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_DATASTORE;
                    break;

                case "diskspace_vsan_direct":
                    targetResult = VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_DIRECT;
                    break;

                case "diskspace_vsan_pmem":
                    targetResult = VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_PMEM;
                    break;

                default:
                    ViError error = new ViError("Storage_Impl_VsanServiceImpl_GetVsanHealthCheckThresholdTargetError",
                                        ErrorCategory.InvalidArgument, targetType, VimExceptionSeverity.Severe,
                                        connectionId: _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                    break;
            }

            return targetResult;
        }

        /// <summary>
        /// Unlike the other mappers, an unknown or null authType raises no error and silently maps
        /// to None.
        /// </summary>
        private VsanIscsiTargetAuthenticationType GetIscsiAuthenticationType(string authType)
        {
            VsanIscsiTargetAuthenticationType iscsiauthtype = VsanIscsiTargetAuthenticationType.None;
            switch (authType)
            {
                case "NoAuth":
                    iscsiauthtype = VsanIscsiTargetAuthenticationType.None;
                    break;

                case "CHAP":
                    iscsiauthtype = VsanIscsiTargetAuthenticationType.Chap;
                    break;

                // "CHAP_Mutual" maps to MutualChap, and plain "CHAP" maps to Chap.
                case "CHAP_Mutual":
                    iscsiauthtype = VsanIscsiTargetAuthenticationType.MutualChap;
                    break;
            }

            return iscsiauthtype;
        }

        /// <summary>
        /// Inverse of GetHealthCheckThresholdTarget; the two switch statements must list the same
        /// three pairs.
        /// </summary>
        private string convertToString(VsanHealthCheckThresholdTarget target)
        {
            // An enum value outside the three cases is reported through ProcessError, and if that
            // call returns the result is an empty string.
            string targetResult = "";
            switch (target)
            {
                case VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_DATASTORE:
                    targetResult = "diskspace_vsan_datastore";
                    break;

                case VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_DIRECT:
                    targetResult = "diskspace_vsan_direct";
                    break;

                case VsanHealthCheckThresholdTarget.DISKSPACE_VSAN_PMEM:
                    targetResult = "diskspace_vsan_pmem";
                    break;

                default:
                    // target.ToString() gives the enum member's name, or its number if it is
                    // undefined, as the error's argument.
                    ViError error = new ViError("Storage_Impl_VsanServiceImpl_GetVsanHealthCheckThresholdTargetError",
                                        ErrorCategory.InvalidArgument, target.ToString(), VimExceptionSeverity.Severe,
                                        connectionId: _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
                    break;
            }

            return targetResult;
        }

        #endregion
    }
}
