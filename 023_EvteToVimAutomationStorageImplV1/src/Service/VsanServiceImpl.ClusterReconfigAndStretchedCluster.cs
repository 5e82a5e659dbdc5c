/*
 * Applies a requested vSAN cluster configuration by sending each optional argument to the matching
 * server call, then returns a fresh configuration view of the cluster. SetVsanClusterConfiguration
 * first checks a server capability and that vSAN is on. It then runs these steps in a fixed order:
 * one cluster reconfigure task, the health-check interval, one stretched-cluster action, the
 * performance service on older APIs, and silent checks. Precondition failures throw before any
 * change is made. Failures inside the later server calls are mostly converted to ViError and
 * handed to ErrorService.ProcessError instead of being thrown. The stretched-cluster helpers check
 * the fault domains, hosts and witness disks, then build a single conversion task.
 */
using System.Collections.Generic;
using System.ServiceModel;
using EvteTo.Vim;
using FD = EvteTo.Vsan.Views;
using VsanImpl = EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using System.Linq;
using System.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;
using ViCommon = EvteTo.VimAutomation.Common;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using Network = EvteTo.VimAutomation.ViCore.Types.V1.Network.Network;
using VsanCapacityReservationState = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanCapacityReservationState;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// A null argument means "leave this setting alone"; for the mount, unmount and
        /// capacity-threshold arrays, an empty array also means that. Some steps run their own
        /// server calls, so a throw in a later step, such as the unsupported silent-checks version,
        /// comes after earlier changes have already been applied. The returned object is a lazy
        /// cluster built from the cluster's id and name, not the passed-in configuration, so it
        /// shows the cluster as it is after the calls.
        /// </summary>
        public VsanClusterConfigurationInterop SetVsanClusterConfiguration(VsanClusterConfiguration clusterConfig,
            bool? enableSpaceEfficiency, bool? enableSpaceCompression, bool? allowReducedRedundancy,
            bool? enablePerfService, SpbmStoragePolicy statsObjectStoragePolicy, int? healthCheckIntervalMinutes,
            bool? enableStretchedCluster, VsanFaultDomain preferredFaultDomain, VMHost witnessHost,
            string witnessHostCacheDisk, string[] witnessHostCapacityDisk, string[] witnessHostStoragePoolDiskNames,
            bool? iscsiTargetServiceEnabled, bool? deconvergedNetConfigEnabled, string defaultNetworkInterface,
            int? defaultTcpPort, VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
            string defaultIncomingChapUser, SecureString defaultIncomingChapSecret, string defaultOutgoingChapUser,
            SecureString defaultOutgoingChapSecret, SpbmStoragePolicy storagePolicyForIscsiTargetService,
            string[] addVsanClusterSilentChecks, string[] removeVsanClusterSilentChecks, int? resyncTrafficLimitMbps,
            bool? siteReadLocalityEnabled, bool? customizedSwapObjectEnabled, bool? guestTrimUnmap,
            bool? largeClusterSupported, long? objectRepairTimerMinutes, bool? proactiveRebalanceEnabled,
            int? proactiveRebalanceThreshold, VsanBaselinePreferenceType? vsanBaselinePreference,
            bool? fileServiceEnabled, Network fileServiceNetwork, VsanCapacityReservationState? hostRebuildReservationState,
            VsanCapacityReservationState? vsanOperationReservationState, VsanHealthCheckThreshold[] capacityThreshold,
            VsanIscsiVipConfiguration vsanIscsiVipConfig, bool? historicalHealthEnabled,
            Datastore[] mountRemoteDatastore, Datastore[] unmountRemoteDatastore,
            RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, VsanHCIMeshDatastore[] mountXVCDatastore,
            VsanHCIMeshDatastore[] unmountXVCDatastore, Datastore[] remoteDatastores,
            VsanHCIMeshDatastore[] xvcDatastores, bool? vsanStorageEnabled)
        {
            // This capability is checked first, so a server without it rejects the whole call with
            // a ViError before anything is read or changed.
            if (!_client.VsanViewService.IsVsanCapabilitySupported(_getPreferredFaultDomainFixed))
            {
                throw new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
                                  ErrorCategory.InvalidOperation,
                                  Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
                                  VimExceptionSeverity.Error, null, null, null,
                                  _client.VIClient.ConnectionId);
            }

            // GetValueOrDefault(false) treats an unknown (null) vSAN state the same as off. Either
            // way the call fails with InvalidArgument and the cluster name in the message.
            if (!clusterConfig.Cluster.VsanEnabled.GetValueOrDefault(false))
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_VsanNotEnabled",
                                       ErrorCategory.InvalidArgument,
                                       string.Format(Strings.Storage_Impl_VsanServiceImpl_ClusterConfigVsanNotEnabled,
                                                     clusterConfig.Cluster.Name),
                                       VimExceptionSeverity.Error, null, null, null, null);
            }

            //VSAN Service Config
            var vsanClusterMoRef = ValidateClusterAndGetView(clusterConfig.Cluster).MoRef;

            // The reconfigure runs only if at least one setting that belongs in the spec is
            // present. The mount/unmount and threshold arrays count only when non-empty, but
            // remoteDatastores and xvcDatastores count as soon as they are non-null.
            // allowReducedRedundancy, fileServiceNetwork and remoteVsanServerClusterConfig are not
            // in this test, so each of them alone does not start a reconfigure. Perf-service
            // arguments are in the test on every API version, even though the spec holds them only
            // from 6.7.
            if (enableSpaceEfficiency != null || enableSpaceCompression != null || iscsiTargetServiceEnabled != null ||
                deconvergedNetConfigEnabled != null || defaultNetworkInterface != null || defaultTcpPort != null ||
                defaultIscsiAuthenticationType != null || defaultIncomingChapUser != null ||
                defaultIncomingChapSecret != null || defaultOutgoingChapUser != null || defaultOutgoingChapSecret != null ||
                storagePolicyForIscsiTargetService != null || resyncTrafficLimitMbps != null ||
                enablePerfService != null || statsObjectStoragePolicy != null ||
                siteReadLocalityEnabled != null || customizedSwapObjectEnabled != null || guestTrimUnmap != null ||
                largeClusterSupported != null || objectRepairTimerMinutes != null ||
                proactiveRebalanceEnabled is not null || proactiveRebalanceThreshold is not null ||
                vsanBaselinePreference is not null || fileServiceEnabled is not null ||
                hostRebuildReservationState is not null || vsanOperationReservationState is not null ||
                ((capacityThreshold is not null) && (capacityThreshold.Length > 0)) ||
                vsanIscsiVipConfig is not null || historicalHealthEnabled is not null ||
                (mountRemoteDatastore is not null && mountRemoteDatastore.Length > 0) ||
                (unmountRemoteDatastore is not null && unmountRemoteDatastore.Length > 0) || remoteDatastores is not null ||
                (unmountXVCDatastore is not null && unmountXVCDatastore.Length > 0) ||
                (mountXVCDatastore is not null && mountXVCDatastore.Length > 0) || xvcDatastores is not null ||
                vsanStorageEnabled is not null)
            {
                // The cluster MoRef comes from ValidateClusterAndGetView above, so the cluster has
                // already been checked before the reconfigure task is sent.
                ReconfigVsanCluster(clusterConfig, vsanClusterMoRef, enableSpaceEfficiency, enableSpaceCompression,
                    allowReducedRedundancy, iscsiTargetServiceEnabled, deconvergedNetConfigEnabled, defaultNetworkInterface,
                    defaultTcpPort, defaultIscsiAuthenticationType, defaultIncomingChapUser,
                    defaultIncomingChapSecret, defaultOutgoingChapUser, defaultOutgoingChapSecret,
                    storagePolicyForIscsiTargetService, resyncTrafficLimitMbps, enablePerfService, statsObjectStoragePolicy,
                    siteReadLocalityEnabled, customizedSwapObjectEnabled, guestTrimUnmap, largeClusterSupported,
                    objectRepairTimerMinutes, proactiveRebalanceEnabled, proactiveRebalanceThreshold, vsanBaselinePreference, fileServiceEnabled,
                    fileServiceNetwork, hostRebuildReservationState, vsanOperationReservationState, capacityThreshold, vsanIscsiVipConfig,
                    historicalHealthEnabled, mountRemoteDatastore, unmountRemoteDatastore, remoteVsanServerClusterConfig,
                    mountXVCDatastore, unmountXVCDatastore, remoteDatastores, xvcDatastores, vsanStorageEnabled);
            }

            //Health Check Config
            if (healthCheckIntervalMinutes != null)
            {
                // Runs after the reconfigure as a separate call. The minute value is passed on
                // unchanged, with no range check at this point.
                SetHealthCheckInterval(clusterConfig.Cluster, vsanClusterMoRef, healthCheckIntervalMinutes.Value);
            }

            //SW-24167: Stretched cluster API - Can't change preferred fault domain when disabling stretched cluster
            if (enableStretchedCluster != null)
            {
                // At most one stretched-cluster action runs, because of the else-if chain. An
                // explicit enable or disable takes priority over a witness change, and a witness
                // change takes priority over a bare preferred-fault-domain change. On disable,
                // witnessHost and preferredFaultDomain are not used at all.
                if (enableStretchedCluster.Value)
                {
                    // Conversion needs both a witness host and a preferred fault domain. The disk
                    // arguments are optional and are checked inside the helper.
                    CreateStretchedCluster(clusterConfig.Cluster, vsanClusterMoRef, witnessHost,
                                           preferredFaultDomain, witnessHostCacheDisk, witnessHostCapacityDisk, witnessHostStoragePoolDiskNames);
                }
                else
                {
                    // The whole configuration is passed because the helper reads the current
                    // witness host from it to know which host to remove.
                    DisableStretchedCluster(clusterConfig, vsanClusterMoRef);
                }
            }
            else if (witnessHost != null)
            {
                // The mapping is built only when a cache disk is named. With no cache disk, null
                // is sent and only the witness host itself changes. This differs from
                // CreateStretchedCluster, which builds a mapping only when both cache and capacity
                // disks are given.
                VsanHostDiskMapping witnessHostvsanDiskMap = null;
                if (witnessHostCacheDisk != null)
                {
                    witnessHostvsanDiskMap = CreateVsanHostDiskMap(witnessHost, witnessHostCacheDisk, witnessHostCapacityDisk);
                }

                // preferredFaultDomain is passed along, so a single call can replace the witness
                // and move the preferred site together.
                UpdateWitnessHost(clusterConfig, vsanClusterMoRef, preferredFaultDomain, witnessHostvsanDiskMap,
                                  witnessHost);
            }
            else if (preferredFaultDomain != null)
            {
                // Only the fault domain's name reaches the server; its host list is not used here.
                SetPreferredFaultDomain(clusterConfig, vsanClusterMoRef, preferredFaultDomain.Name);
            }

            //Performance service
            if (!_client.VsanViewService.IsVsanApiVersionSupported(6, 7))
            {
                // Below vSAN API 6.7 the performance service is driven through separate
                // stats-object calls. From 6.7 on, ReconfigVsanCluster puts it into the
                // reconfigure spec instead, so this block is skipped.
                if (enablePerfService != null)
                {
                    // Enabling creates the stats object, and disabling deletes it. A policy given
                    // together with enable or disable is used only on enable.
                    if (enablePerfService.Value)
                    {
                        // A null policy is allowed here; the helper falls back to the cluster's
                        // default vSAN policy.
                        CreateStatsObject(clusterConfig.Cluster, vsanClusterMoRef, statsObjectStoragePolicy);
                    }
                    else
                    {
                        // Disabling deletes the stats object, which ends performance collection on
                        // these older APIs.
                        DisablePerformanceService(clusterConfig.Cluster, vsanClusterMoRef);
                    }
                }
                else if (statsObjectStoragePolicy != null)
                {
                    // Runs only when the enable state is not given. It changes the stats object's
                    // policy and leaves the service state as it is.
                    UpdateStatsObjectStoragePolicy(clusterConfig.Cluster, vsanClusterMoRef, statsObjectStoragePolicy);
                }
            }

            // Vsan cluster silent checks
            // If neither the addClusterSilentChecks nor removeClusterSilentChecks lists contain any items
            // the method would succeed since it doesn't do anything, thus making the validation pointless.
            if (addVsanClusterSilentChecks.HasValue() || removeVsanClusterSilentChecks.HasValue())
            {
                // Silent checks need vSAN API 6.6 or later. Older servers get a ViError that names
                // the feature and the minimum version.
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6))
                {
                    try
                    {
                        // The add and remove lists go out together in one health-service call;
                        // either list may be null as long as the other has items.
                        _healthService.VsanHealthSetVsanClusterSilentChecks(vsanClusterMoRef, addVsanClusterSilentChecks,
                                                                            removeVsanClusterSilentChecks);
                    }
                    catch (FaultException e)
                    {
                        // A server fault becomes a ViError tied to the cluster and this
                        // connection, with its own error id.
                        var viError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                                                                                           clusterConfig.Cluster,
                                                                                           "Storage_Impl_VsanServiceImpl_SilenctCheckError",
                                                                                           _client.VIClient.ConnectionId);
                        // The fault is reported, not thrown, so the method still goes on to build
                        // and return the configuration.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                    }
                }
                else
                {
                    // This throw happens after the reconfigure, stretched-cluster and perf steps
                    // have already run, so their changes stay applied.
                    throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                                      ErrorCategory.InvalidOperation,
                                      string.Format(Strings.
                                                        Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                                                    "Add/Remove Silent Checks", "6.6"),
                                      VimExceptionSeverity.Error, null, null, null,
                                      _client.VIClient.ConnectionId);
                }
            }

            // get info about the modified cluster
            var newCluster = _client.VIClient.InventoryService.CreateLazyCluster(clusterConfig.Cluster.Id,
                                                                                 clusterConfig.Cluster.Name);
            // return vsan configuration impl
            return new VsanImpl.VsanClusterConfigurationImpl(_client, newCluster);
        }

        /// <summary>
        /// Sends every given cluster setting in one reconfigure task; a null argument leaves its
        /// setting out of the spec. Mounting and unmounting remote and xVC datastores run as their
        /// own tasks. Faults and a failed task are reported, not thrown.
        /// </summary>
        private void ReconfigVsanCluster(VsanClusterConfiguration clusterConfig, ManagedObjectReference clusterMoRef,
            bool? spaceEfficiency, bool? spaceCompression, bool? allowReducedRedundancy, bool? iscsiTargetServiceEnabled,
            bool? deconvergedNetConfigEnabled, string defaultNetworkInterface, int? defaultTcpPort,
            VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType, string defaultIncomingChapUser,
            SecureString defaultIncomingChapSecret, string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret,
            SpbmStoragePolicy storagePolicyForIscsiTargetService, int? resyncTrafficLimitMbps, bool? enablePerfService,
            SpbmStoragePolicy statsObjectStoragePolicy, bool? siteReadLocalityEnabled, bool? customizedSwapObjectEnabled,
            bool? guestTrimUnmap, bool? largeClusterSupported, long? objectRepairTimerMinutes, bool? proactiveRebalanceEnabled,
            int? proactiveRebalanceThreshold, VsanBaselinePreferenceType? vsanBaselinePreference, bool? fileServiceEnabled,
            Network fileServiceNetwork, VsanCapacityReservationState? hostRebuildReservationState,
            VsanCapacityReservationState? vsanOperationReservationState, VsanHealthCheckThreshold[] capacityThreshold,
            VsanIscsiVipConfiguration vsanIscsiVipConfig, bool? historicalHealthEnabled, Datastore[] mountRemoteDatastore,
            Datastore[] unmountRemoteDatastore, RemoteVsanServerClusterConfig remoteVsanServerClusterConfig,
            VsanHCIMeshDatastore[] mountXVCDatastore, VsanHCIMeshDatastore[] unmountXVCDatastore, Datastore[] remoteDatastores,
            VsanHCIMeshDatastore[] xvcDatastores, bool? vsanStorageEnabled)
        {
            // The cluster object is used for error reports, for the default-policy lookup and for
            // the mount and unmount calls at the end.
            var cluster = clusterConfig.Cluster;
            // Modify marks the spec as a change to the current configuration.
            // AllowReducedRedundancy is copied as given, null included, and only reaches the
            // server when some other setting started this call.
            var spec = new FD.VimVsanReconfigSpec { Modify = true, AllowReducedRedundancy = allowReducedRedundancy };
            // Worked cases: efficiency=true with compression=null gives dedup true and compression
            // true. Efficiency=null with compression=false on a cluster whose efficiency is on
            // gives dedup true and compression false. Efficiency=false alone gives both false. If
            // the current SpaceEfficiencyEnabled is null, it counts as false.
            if (spaceEfficiency != null || spaceCompression != null)
            {
                // Space efficiency is deduplication with compression; compression alone keeps the
                // current deduplication.
                spec.DataEfficiencyConfig = new FD.VsanDataEfficiencyConfig
                {
                    DedupEnabled = spaceEfficiency ?? clusterConfig.SpaceEfficiencyEnabled.GetValueOrDefault(),
                    CompressionEnabled = spaceCompression ?? spaceEfficiency
                };
            }
            // The value is copied unchanged into ResyncIops, with no unit conversion or range
            // check at this point.
            if (resyncTrafficLimitMbps != null)
                spec.ResyncIopsLimitConfig = new FD.ResyncIopsInfo { ResyncIops = resyncTrafficLimitMbps.Value };
            // Only this boolean is sent; no other deconverged-network detail is built here.
            if (deconvergedNetConfigEnabled != null)
                spec.DeconvergedNetConfig = new FD.VsanDeconvergedNetConfig { Enabled = deconvergedNetConfigEnabled.Value };
            // Any single iSCSI argument, the VIP configuration included, builds the whole iSCSI
            // sub-spec. Fields that were not given stay null inside it.
            if (iscsiTargetServiceEnabled != null || defaultNetworkInterface != null || defaultTcpPort != null ||
                defaultIscsiAuthenticationType != null || defaultIncomingChapUser != null || defaultIncomingChapSecret != null ||
                defaultOutgoingChapUser != null || defaultOutgoingChapSecret != null ||
                storagePolicyForIscsiTargetService != null || vsanIscsiVipConfig != null)
            {
                // Enabling the service without a policy gives its home object the cluster's default policy.
                var homePolicy = storagePolicyForIscsiTargetService ??
                    (iscsiTargetServiceEnabled == true ? GetDefaultVsanStoragePolicy(cluster) : null);
                // Each VIP sub-config below is built only when its key field is set: an address
                // for each IP family, a switch name for the standard switch, a UUID for the
                // distributed switch. For example, an IPv4 address with no IPv6 address produces
                // only V4NetworkConfig.
                var vip = vsanIscsiVipConfig;
                // A null Enabled leaves the service state as it is. Default target settings are
                // left out only on an explicit disable, so with Enabled null the defaults are
                // still built from whatever default arguments were given. VipConfigs holds at most
                // one entry.
                spec.IscsiSpec = new FD.VsanIscsiTargetServiceSpec
                {
                    Enabled = iscsiTargetServiceEnabled,
                    HomeObjectStoragePolicy = homePolicy == null ? null : new VirtualMachineDefinedProfileSpec { ProfileId = homePolicy.Id },
                    DefaultConfig = iscsiTargetServiceEnabled == false ? null : VsanProxyObjectHelper.GetIscsiDefaultConfigSpecProxy(
                        defaultNetworkInterface, defaultTcpPort, defaultIscsiAuthenticationType, defaultIncomingChapUser,
                        defaultIncomingChapSecret, defaultOutgoingChapUser, defaultOutgoingChapSecret),
                    VipConfigs = vip == null ? null : new[]
                    {
                        new FD.VsanIscsiVipConfigSpec
                        {
                            // Besides the UUID, a distributed-switch config needs the port group,
                            // which is turned into a managed object reference from the stored
                            // value.
                            Enabled = vip.IscsiVipEnabled,
                            V4NetworkConfig = vip.IPv4Address == null ? null : new FD.VsanVipNetworkConfig { IpAddress = vip.IPv4Address, Subnet = vip.IPv4Subnet, Gateway = vip.IPv4Gateway },
                            V6NetworkConfig = vip.IPv6Address == null ? null : new FD.VsanVipNetworkConfig { IpAddress = vip.IPv6Address, Subnet = vip.IPv6Subnet, Gateway = vip.IPv6Gateway },
                            VswitchConfig = vip.VSwitchConfigSwitchName == null ? null : new FD.VsanIscsiVipVswitchConfig { VswitchName = vip.VSwitchConfigSwitchName, VlanId = vip.VSwitchConfigVlanId },
                            DistributedSwitchConfig = vip.DVSwitchUuid == null ? null : new FD.VsanIscsiVipDVswitchConfig { DvsUuid = vip.DVSwitchUuid, PortGroup = new ManagedObjectReference(vip.DVSwitchConfigPortGroup) }
                        }
                    }
                };
            }
            // From vSAN 6.7 the performance service is part of the cluster configuration.
            if ((enablePerfService != null || statsObjectStoragePolicy != null) && _client.VsanViewService.IsVsanApiVersionSupported(6, 7))
            {
                // When only a policy is given, Enabled falls back to the cluster's current
                // PerformanceServiceEnabled, so the service state does not change. A null Profile
                // leaves the stats-object policy as it is.
                spec.PerfsvcConfig = new FD.VsanPerfsvcConfig
                {
                    Enabled = enablePerfService ?? clusterConfig.PerformanceServiceEnabled,
                    Profile = statsObjectStoragePolicy == null ? null : new VirtualMachineDefinedProfileSpec { ProfileId = statsObjectStoragePolicy.Id }
                };
            }
            // These eight arguments all go into one extended-config object. Any one of them builds
            // it, and the ones not given stay null inside it.
            if (siteReadLocalityEnabled != null || customizedSwapObjectEnabled != null || largeClusterSupported != null ||
                objectRepairTimerMinutes != null || proactiveRebalanceEnabled != null || proactiveRebalanceThreshold != null ||
                hostRebuildReservationState != null || vsanOperationReservationState != null)
            {
                // The negation is lifted over bool?: true sends Disable=false, false sends
                // Disable=true, and null stays null so locality is left alone. The rebalance and
                // capacity-reservation sub-objects are built only when at least one of their two
                // inputs is given. Each reservation state is turned into the server's string form
                // by the helper.
                spec.ExtendedConfig = new FD.VsanExtendedConfig
                {
                    DisableSiteReadLocality = !siteReadLocalityEnabled,
                    EnableCustomizedSwapObject = customizedSwapObjectEnabled,
                    LargeScaleClusterSupport = largeClusterSupported,
                    ObjectRepairTimer = objectRepairTimerMinutes,
                    ProactiveRebalanceInfo = proactiveRebalanceEnabled == null && proactiveRebalanceThreshold == null ? null :
                        new FD.VsanProactiveRebalanceInfo { Enabled = proactiveRebalanceEnabled, Threshold = proactiveRebalanceThreshold },
                    CapacityReservationInfo = hostRebuildReservationState == null && vsanOperationReservationState == null ? null :
                        new FD.VsanCapacityReservationInfo
                        {
                            HostRebuildThreshold = VsanProxyObjectHelper.ConvertVsanCapacityReservationStateToString(hostRebuildReservationState),
                            VsanOpSpaceThreshold = VsanProxyObjectHelper.ConvertVsanCapacityReservationStateToString(vsanOperationReservationState)
                        }
                };
            }
            // Only this boolean is sent in the unmap config.
            if (guestTrimUnmap != null)
                spec.UnmapConfig = new FD.VsanUnmapConfig { Enable = guestTrimUnmap.Value };
            // Maps the enum to the server's strings: LatestPatch gives "latestPatch",
            // LatestRelease gives "latestRelease", and any other value gives "noRecommendation".
            if (vsanBaselinePreference != null)
            {
                spec.VumConfig = new FD.VsanVumConfig
                {
                    BaselinePreferenceType = vsanBaselinePreference == VsanBaselinePreferenceType.LatestPatch ? "latestPatch" :
                        vsanBaselinePreference == VsanBaselinePreferenceType.LatestRelease ? "latestRelease" : "noRecommendation"
                };
            }
            // The network is sent as a managed object reference built from its Id. With no network
            // given, Network stays null and the current network is kept.
            if (fileServiceEnabled != null || fileServiceNetwork != null)
            {
                // A network alone is given to a service that is on.
                spec.FileServiceConfig = new FD.VsanFileServiceConfig
                {
                    Enabled = fileServiceEnabled ?? true,
                    Network = fileServiceNetwork == null ? null : new ManagedObjectReference(fileServiceNetwork.Id)
                };
            }
            // With only historicalHealthEnabled given, capacityThreshold?.Select yields null, so
            // the threshold part is left out. Each threshold keeps its enabled flag, red value and
            // yellow value, and its target goes through convertToString.
            if ((capacityThreshold != null && capacityThreshold.Length > 0) || historicalHealthEnabled != null)
            {
                spec.VsanHealthConfig = new FD.VsanHealthConfigSpec
                {
                    HealthCheckThresholdSpec = capacityThreshold?.Select(t => new FD.VsanHealthThreshold
                        { Enabled = t.Enabled, RedValue = t.RedValue, YellowValue = t.YellowValue, Target = convertToString(t.Target) }).ToArray(),
                    HistoricalHealthConfig = historicalHealthEnabled == null ? null : new FD.VsanHistoricalHealthConfig { Enabled = historicalHealthEnabled.Value }
                };
            }
            // True sends "Mode_Storage" and false sends "Mode_HCI"; null leaves the mode out of
            // the spec.
            if (vsanStorageEnabled != null)
                spec.Mode = vsanStorageEnabled.Value ? "Mode_Storage" : "Mode_HCI";
            // The list is sent as the full set of remote datastores, so an empty array sends an
            // empty set. The remote server-cluster config is added to the spec only in this
            // branch; otherwise it is used only by the remote mount below.
            if (remoteDatastores != null)
            {
                spec.DatastoreConfig = new FD.VsanAdvancedDatastoreConfig
                    { RemoteDatastores = remoteDatastores.Select(d => new ManagedObjectReference(d.Id)).ToArray() };
                ConfigureRemoteVsanServerClusterInfo(remoteVsanServerClusterConfig, spec);
            }
            // combineXVCDatastore is given null as its first argument, so only the passed xVC
            // datastores make up the list that is sent.
            if (xvcDatastores != null)
                spec.XvcDatastoreConfig = new FD.VsanXVCDatastoreConfig { XvcDatastores = combineXVCDatastore(null, xvcDatastores) };

            // The reconfigure task is waited on before any mount or unmount starts, so those calls
            // run against the reconfigured cluster.
            try
            {
                var task = _clusterConfigService.VsanClusterReconfig(clusterMoRef, spec);
                // WaitForTask returns false when the task fails. The message it gives back becomes
                // the ViError's text, and that error is reported rather than thrown.
                if (!WaitForTask(task, out string errorMessage, cluster))
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(new ViError(
                        "Storage_Impl_VsanServiceImpl_ErrorReconfiguringCluster", ErrorCategory.InvalidOperation,
                        errorMessage, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId));
                }
            }
            catch (FaultException e)
            {
                // A fault raised when the task is submitted is reported with the same error id as
                // a failed task.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(VsanProxyObjectHelper.ConvertFaultExceptionToViError(e,
                    cluster, "Storage_Impl_VsanServiceImpl_ErrorReconfiguringCluster", _client.VIClient.ConnectionId));
            }

            // Mounts run before unmounts, and remote datastores before xVC ones. Each array is
            // used only when it has items.
            var clusterInterop = cluster as ClusterInterop;
            if (mountRemoteDatastore != null && mountRemoteDatastore.Length > 0)
                AddVsanRemoteDatastore(clusterInterop, mountRemoteDatastore, remoteVsanServerClusterConfig);
            if (unmountRemoteDatastore != null && unmountRemoteDatastore.Length > 0)
                RemoveVsanRemoteDatastore(clusterInterop, unmountRemoteDatastore);
            if (mountXVCDatastore != null && mountXVCDatastore.Length > 0)
                AddVsanRemoteDatastore(clusterInterop, mountXVCDatastore);
            if (unmountXVCDatastore != null && unmountXVCDatastore.Length > 0)
                RemoveVsanRemoteDatastore(clusterInterop, unmountXVCDatastore);
        }

        /// <summary>
        /// Unlike the other perf helpers, this one rethrows a converted ViError instead of
        /// reporting it, so a failed enable stops SetVsanClusterConfiguration at this step.
        /// </summary>
        private void CreateStatsObject(Cluster cluster, ManagedObjectReference clusterMoRef, SpbmStoragePolicy policy)
        {
            // No policy given means the stats object uses the cluster's default vSAN storage
            // policy.
            if (policy == null)
            {
                policy = GetDefaultVsanStoragePolicy(cluster);
            }

            var profileSpec = new VirtualMachineDefinedProfileSpec
                              { ProfileId = policy.Id };
            try
            {
                _perfService.VsanPerfCreateStatsObject(clusterMoRef, profileSpec);
            }
            catch (FaultException e)
            {
                throw VsanProxyObjectHelper.
                      ConvertFaultExceptionToViError(e, cluster,
                                                     "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService",
                                                     _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// The caller calls this only with a non-null policy, because the policy's Id is read
        /// directly. Faults are reported, not thrown.
        /// </summary>
        private void UpdateStatsObjectStoragePolicy(Cluster cluster, ManagedObjectReference clusterMoRef,
                                                    SpbmStoragePolicy policy)
        {
            var profileSpec = new VirtualMachineDefinedProfileSpec
                              { ProfileId = policy.Id };
            try
            {
                _perfService.VsanPerfSetStatsObjectPolicy(clusterMoRef, profileSpec);
            }
            catch (FaultException e)
            {
                var viError = VsanProxyObjectHelper.
                              ConvertFaultExceptionToViError(e, cluster,
                                                             "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService",
                                                             _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Faults are reported under the same error id that the enabling path uses.
        /// </summary>
        private void DisablePerformanceService(Cluster cluster, ManagedObjectReference clusterMoRef)
        {
            try
            {
                _perfService.VsanPerfDeleteStatsObject(clusterMoRef);
            }
            catch (FaultException e)
            {
                var viError = VsanProxyObjectHelper.
                              ConvertFaultExceptionToViError(e, cluster,
                                                             "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService",
                                                             _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Disabling a stretched cluster means removing its witness host. A configuration with no
        /// witness is reported as "not a stretched cluster", and the method returns without any
        /// server call.
        /// </summary>
        private void DisableStretchedCluster(VsanClusterConfiguration config, ManagedObjectReference clusterMoRef)
        {
            var witnessHost = config.WitnessHost;
            if (witnessHost == null)
            {
                var vError =
                    new ViError("Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster",
                                ErrorCategory.InvalidOperation,
                                string.Format(Strings.
                                                  Storage_Impl_VsanServiceImpl_NotStretchedCluster,
                                              config.Cluster.Name), VimExceptionSeverity.Error, null, null, null,
                                _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vError);
                return;
            }

            // The witness id is turned into a managed object reference for the removal call.
            var witnessHostMoRef = Utilities.ConvertToMoRef(witnessHost.Id);

            try
            {
                // The third argument is null, so no extra removal options are sent. The task is
                // then waited on so that a failure can be reported with the server's message.
                var task = _stretchedClusterService.VSANVcRemoveWitnessHost(clusterMoRef, witnessHostMoRef, null);
                string errorMessage;
                if (!WaitForTask(task, out errorMessage, config.Cluster))
                {
                    var vError =
                        new ViError("Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster",
                                    ErrorCategory.InvalidOperation,
                                    errorMessage, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vError);
                }
            }
            catch (FaultException e)
            {
                var viError = VsanProxyObjectHelper.
                              ConvertFaultExceptionToViError(e, config.Cluster,
                                                             "Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster",
                                                             _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Order: the two fault domains are checked (failures reported, then return), both host
        /// lists are built, the witness must be connected (otherwise throws), optional disk specs
        /// are built, and finally one conversion task is sent and waited on.
        /// </summary>
        private void CreateStretchedCluster(Cluster cluster, ManagedObjectReference clusterMoRef,
                                            VMHost witnessHost, VsanFaultDomain preferredFaultDomain,
                                            string witnessHostCacheDisk, string[] witnessHostCapacityDisk, string[] witnessHostStoragePoolDiskNames)
        {
            // Only VimException from the validation is caught and reported, and the method returns
            // before any server call is made.
            VsanFaultDomain secondaryFaultDomain;
            try
            {
                secondaryFaultDomain = ValidateAndGetSecondaryDomain(cluster,
                                                                     preferredFaultDomain);
            }
            catch (VimException exc)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(exc);
                return;
            }

            // The preferred domain's hosts become the first fault domain, and the other domain's
            // hosts become the second.
            var firstFdhosts = new List<ManagedObjectReference>();
            foreach (var host in preferredFaultDomain.ToVMHost())
            {
                var hostMoRef = Utilities.ConvertToMoRef(host.Id);
                firstFdhosts.Add(hostMoRef);
            }
            var secondFdHosts = new List<ManagedObjectReference>();
            foreach (var host in secondaryFaultDomain.ToVMHost())
            {
                var hostMoRef = Utilities.ConvertToMoRef(host.Id);
                secondFdHosts.Add(hostMoRef);
            }

            // Together with the witness, this config gives the server both sites and their hosts
            // by name and reference.
            var config = new FD.VimClusterVSANStretchedClusterFaultDomainConfig
            {
                FirstFdName = preferredFaultDomain.Name,
                SecondFdName = secondaryFaultDomain.Name,
                FirstFdHosts = firstFdhosts.ToArray(),
                SecondFdHosts = secondFdHosts.ToArray(),
            };

            // A witness in any state other than Connected is rejected with a thrown VimException,
            // not a reported one, so the caller's later steps do not run.
            if (witnessHost.ConnectionState != VMHostState.Connected)
            {
                throw new VimException(
                    "VsanImpl_StretchedCluster_WitnessHost_notConnected",
                    ErrorCategory.InvalidArgument,
                    string.Format(EvteTo.VimAutomation.Storage.Impl.Resources.Strings.VsanImpl_StretchedCluster_WitnessHost_notConnected, witnessHost),
                    VimExceptionSeverity.Error, null, null, null, null);
            }

            var witnessHostMoref = Utilities.ConvertToMoRef(witnessHost.Id);

            // The cache/capacity mapping is built only when both the cache disk and the capacity
            // disk list are given; otherwise null is sent.
            VsanHostDiskMapping cacheCapacityMapping = null;
            if (witnessHostCacheDisk != null && witnessHostCapacityDisk != null)
            {
                cacheCapacityMapping = CreateVsanHostDiskMap(witnessHost, witnessHostCacheDisk, witnessHostCapacityDisk);
            }

            FD.VsanAddStoragePoolDiskSpec addStoragePoolDiskSpec = null;
            // Storage-pool disks are an alternative way to supply witness disks. They are used
            // only when the name list has items, and they first pass the ESA API check.
            if (witnessHostStoragePoolDiskNames != null && witnessHostStoragePoolDiskNames.Length > 0)
            {
                // This feature is only supported on VSAN 8.0+ environments.
                ValidateVsanEsaApiSupport();

                addStoragePoolDiskSpec = new FD.VsanAddStoragePoolDiskSpec();
                // The pool disks are attached to the witness host's reference, the same one sent
                // to the conversion call.
                addStoragePoolDiskSpec.Host = witnessHostMoref;

                var vsanStoragePoolDisks = new FD.VsanStoragePoolDisk[witnessHostStoragePoolDiskNames.Length];

                // Each given name becomes one pool disk, in the same order, and every one gets the
                // "singleTier" type.
                for (var i = 0; i < witnessHostStoragePoolDiskNames.Length; i++)
                {
                    vsanStoragePoolDisks[i] = new FD.VsanStoragePoolDisk();
                    vsanStoragePoolDisks[i].DiskName = witnessHostStoragePoolDiskNames[i];
                    vsanStoragePoolDisks[i].DiskType = "singleTier"; // Values accepted are "singleTier" or "dataTier"
                }

                addStoragePoolDiskSpec.Disks = vsanStoragePoolDisks;
            }

            try
            {
                // The preferred domain's name is sent both inside the fault-domain config and as
                // its own argument. Either or both disk specs may be null.
                var convertToStretchedClusterTask =
                    _stretchedClusterService.VSANVcConvertToStretchedCluster(clusterMoRef,
                                                                             config, witnessHostMoref,
                                                                             preferredFaultDomain.Name,
                                                                             cacheCapacityMapping, addStoragePoolDiskSpec);
                string errorMessage;
                // A failed task is reported with the server's message under the stretched-cluster
                // creation error id.
                if (!WaitForTask(convertToStretchedClusterTask, out errorMessage, cluster))
                {
                    var viError =
                        new ViError("Storage_Impl_VsanServiceImpl_ErrorCreatingStretchedCluster",
                                    ErrorCategory.InvalidOperation,
                                    errorMessage, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                }
            }
            catch (FaultException e)
            {
                var viError = VsanProxyObjectHelper.
                              ConvertFaultExceptionToViError(e, cluster,
                                                             "Storage_Impl_VsanServiceImpl_ErrorCreatingStretchedCluster",
                                                             _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// ValidateAndGetHostScsiDisk resolves the disk names on the witness host and returns the
        /// matching SCSI disks. The cache disk becomes the SSD entry, and the capacity disks become
        /// the non-SSD list.
        /// </summary>
        private VsanHostDiskMapping CreateVsanHostDiskMap(VMHost witnessHost, string witnessHostCacheDisk,
                                                          string[] witnessHostCapacityDisk)
        {
            HostScsiDisk cacheDisk;
            HostScsiDisk[] capacityDisk;
            ValidateAndGetHostScsiDisk(witnessHost, witnessHostCacheDisk, witnessHostCapacityDisk, out cacheDisk,
                                       out capacityDisk);
            var cacheCapacityMapping = new VsanHostDiskMapping
                                       {
                                           NonSsd = capacityDisk,
                                           Ssd = cacheDisk
                                       };
            return cacheCapacityMapping;
        }

        /// <summary>
        /// The cluster must have exactly two fault domains, and together they must hold every host
        /// in the cluster. Example: domains with 2 and 2 hosts in a 5-host cluster give 4 != 5, so
        /// the call throws. The domain whose name differs from the preferred one is returned.
        /// </summary>
        private VsanFaultDomain ValidateAndGetSecondaryDomain(Cluster cluster, VsanFaultDomain preferredFaultDomain)
        {
            var stretchedFds = GetVsanFaultDomain(new[] { cluster as ClusterInterop }, null, null);
            if (stretchedFds.Count() != 2)
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_StretchedClusterRequiresExactlyTwoFaultDomains",
                                       ErrorCategory.InvalidArgument,
                                       string.Format(Strings.
                                                         Storage_Impl_VsanServiceImpl_StretchedClusterRequiresExactlyTwoFaultDomains,
                                                     cluster.Name, stretchedFds.Count()),
                                       VimExceptionSeverity.Error, null, null, null, null);
            }

            // Fault domains are matched by name. The secondary is the first domain with a
            // different name, which is the other one, since there are exactly two.
            var primaryFd = stretchedFds.First(p => p.Name == preferredFaultDomain.Name);
            var secondaryFd = stretchedFds.First(p => p.Name != preferredFaultDomain.Name);
            // Only the "name" property is fetched, because the host views are used just for a
            // count against the fault-domain membership.
            var hosts = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient,
                                                           new[]
                                                               {
                                                                   Utilities.
                                                                       ConvertToMoRef(cluster.Id)
                                                               }, new[] { "name" }, null);
            if (primaryFd.ToVMHost().Count() + secondaryFd.ToVMHost().Count() != hosts.Count())
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_NotAllHostsAreInFaultDomains",
                                      ErrorCategory.InvalidArgument,
                                      string.Format(Strings.
                                                        Storage_Impl_VsanServiceImpl_NotAllHostsAreInFaultDomains,
                                                    cluster.Name),
                                      VimExceptionSeverity.Error, null, null, null, null);
            }

            return secondaryFd;
        }
    }
}
