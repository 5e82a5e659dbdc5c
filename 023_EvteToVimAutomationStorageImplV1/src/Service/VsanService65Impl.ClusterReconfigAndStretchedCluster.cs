/*
 * Applies a requested set of vSAN cluster changes in a fixed order, then returns a fresh
 * configuration object for the cluster. SetVsanClusterConfiguration first checks a service
 * capability and that vSAN is enabled, resolves the cluster's managed object reference once, and
 * passes it to every later step. The steps are: general reconfiguration, health check interval,
 * stretched cluster create, disable or preferred-domain update, performance service create, delete
 * or policy update, and silent health checks. The stretched cluster and performance helpers send
 * requests through the vSAN health service proxy. Server faults are turned into ViError objects,
 * and most are passed to the error service rather than thrown here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;
using VsanApi_650 = VsanService65.VsanApi;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanService65Impl : EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
    {
        /// <summary>
        /// Each nullable or null parameter means "leave unchanged". Only supplied values trigger
        /// their step. Parameters that belong to the same feature are grouped into the branches
        /// below, so one call can touch several features at once.
        /// </summary>
        public VsanClusterConfigurationInterop SetVsanClusterConfiguration(
            VsanClusterConfiguration clusterConfig, 
            bool? enableSpaceEfficiency, 
            bool? allowReducedRedundancy,
            bool? enablePerfService,
            SpbmStoragePolicy statsObjectStoragePolicy,
            int? healthCheckIntervalMinutes,
            bool? enableStretchedCluster, 
            VsanFaultDomain preferredFaultDomain,
            VMHost witnessHost, 
            string witnessHostCacheDisk, 
            string[] witnessHostCapacityDisk,
            bool? iscsiTargetServiceEnabled,
            string defaultNetworkInterface,
            int? defaultTcpPort,
            VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
            string defaultIncomingChapUser,
            SecureString defaultIncomingChapSecret,
            string defaultOutgoingChapUser,
            SecureString defaultOutgoingChapSecret,
            SpbmStoragePolicy storagePolicyForIscsiTargetService,
            string[] addVsanClusterSilentChecks,
            string[] removeVsanClusterSilentChecks,
            int? resyncTrafficLimitMbps)
        {
            // This capability gate runs before any argument is examined. When it fails, nothing is
            // changed on the server.
            if (!_vsanCapabilities.Contains(_getPreferredFaultDomainFixed))
            {
                throw new ViError("Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed",
                    ErrorCategory.InvalidOperation,
                    Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_GetPreferredFaultDomainNotFixed,
                    VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
            }

            // A null VsanEnabled counts as not enabled, so a cluster whose flag was never read is
            // rejected here as well.
            if (!clusterConfig.Cluster.VsanEnabled.GetValueOrDefault(false))
            {
                throw new VimException(
                    "Storage_Impl_VsanServiceImpl_VsanNotEnabled",
                    ErrorCategory.InvalidArgument,
                    string.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_ClusterConfigVsanNotEnabled, clusterConfig.Cluster.Name),
                    VimExceptionSeverity.Major, null, null, null);
            }

            // The reference is resolved once here. Every request built below reuses it as its
            // cluster field.
            var clusterMoRef = ValidateClusterAndGetMoRef(clusterConfig.Cluster);
            // Any one of these values is enough to send the general reconfiguration.
            // allowReducedRedundancy is not part of the test, so it is only sent when one of the
            // listed values is also given. enablePerfService and statsObjectStoragePolicy are
            // passed here and are also handled again further down.
            if ((enableSpaceEfficiency.HasValue) || (iscsiTargetServiceEnabled.HasValue) || (defaultNetworkInterface != null)
              || (defaultTcpPort.HasValue) || (defaultIscsiAuthenticationType.HasValue) || (defaultIncomingChapUser != null)
              || (defaultIncomingChapSecret != null) || (defaultOutgoingChapUser != null) || (defaultOutgoingChapSecret != null)
              || (storagePolicyForIscsiTargetService != null) || resyncTrafficLimitMbps.HasValue || enablePerfService.HasValue
              || (statsObjectStoragePolicy != null))
            {
                ReconfigVsanCluster(clusterConfig, clusterMoRef, enableSpaceEfficiency, allowReducedRedundancy,
                    iscsiTargetServiceEnabled, defaultNetworkInterface, defaultTcpPort, defaultIscsiAuthenticationType,
                    defaultIncomingChapUser, defaultIncomingChapSecret, defaultOutgoingChapUser, defaultOutgoingChapSecret,
                    storagePolicyForIscsiTargetService, resyncTrafficLimitMbps, enablePerfService, statsObjectStoragePolicy);
            }

            // The interval is applied on its own, and the value goes through unchanged.
            if (healthCheckIntervalMinutes.HasValue)
            {
                SetHealthCheckInterval(clusterConfig.Cluster, clusterMoRef, healthCheckIntervalMinutes.Value);
            }

            // true converts the cluster to a stretched cluster and uses preferredFaultDomain as
            // the first domain. false removes the witness. When the flag is absent, a given
            // preferredFaultDomain only changes the preferred domain, by name, on an already
            // stretched cluster.
            if (enableStretchedCluster.HasValue)
            {
                if (enableStretchedCluster.Value)
                {
                    CreateStretchedCluster(clusterConfig.Cluster, clusterMoRef, witnessHost, preferredFaultDomain, witnessHostCacheDisk, witnessHostCapacityDisk);
                }
                else
                {
                    DisableStretchedCluster(clusterConfig, clusterMoRef);
                }
            }
            else if (preferredFaultDomain != null)
            {
                UpdateStretchedClusterSettings(clusterConfig.Cluster, clusterMoRef, preferredFaultDomain.Name);
            }

            // true creates the stats object, using the given policy or the default when the policy
            // is null. false deletes it. When the flag is absent, a given policy only changes the
            // stats object's policy.
            if (enablePerfService.HasValue)
            {
                if (enablePerfService.Value)
                {
                    CreateStatsObject(clusterConfig.Cluster, clusterMoRef, statsObjectStoragePolicy);
                }
                else
                {
                    DisablePerformanceService(clusterConfig.Cluster, clusterMoRef);
                }
            }
            else if (statsObjectStoragePolicy != null)
            {
                UpdateStatsObjectStoragePolicy(clusterConfig.Cluster, clusterMoRef, statsObjectStoragePolicy);
            }

            // Both lists go to the server in one request, so adds and removes are applied
            // together.
            if (CommonUtil.HasValue(addVsanClusterSilentChecks) || CommonUtil.HasValue(removeVsanClusterSilentChecks))
            {
                // Silent checks need vSAN API 6.6 or later. On older versions the call throws
                // FeatureNotSupported instead of skipping the step.
                if (_client.VsanViewService.IsVsanApiVersionSupported(6, 6))
                {
                    try
                    {
                        var request = new VsanApi_650.VsanHealthSetVsanClusterSilentChecksRequestType();
                        request._this = _healthService;
                        request.cluster = clusterMoRef;
                        request.addSilentChecks = addVsanClusterSilentChecks;
                        request.removeSilentChecks = removeVsanClusterSilentChecks;

                        _vsanHealthServiceProxy.VsanHealthSetVsanClusterSilentChecks(
                            new VsanApi_650.VsanHealthSetVsanClusterSilentChecksRequest(request));
                    }
                    catch (System.ServiceModel.FaultException fex)
                    {
                        var vsanViError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, clusterConfig.Cluster, "Storage_Impl_VsanServiceImpl_SilenctCheckError", _client.VIClient.ConnectionId);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(vsanViError);
                    }
                }
                else
                {
                    throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                        ErrorCategory.InvalidOperation,
                        string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "Add/Remove Silent Checks", "6.6"),
                        VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                }
            }

            // The cluster is fetched again by Id after all steps, so the returned configuration
            // reflects the server state rather than the input object.
            ClusterInterop updatedCluster = _client.VIClient.MoService.GetMoById<ClusterInterop>(clusterConfig.Cluster.Id, true);
            return new VsanClusterConfigurationImpl(_client, updatedCluster);
        }

        #region Stats Object (Performance Service)
        /// <summary>
        /// Creates a namespace object for the performance service.
        /// If no storage policy is specified the default storage policy is used.
        /// </summary>
        private void CreateStatsObject(
                Cluster cluster,
                VsanApi_650.ManagedObjectReference clusterMoRef,
                SpbmStoragePolicy policy)
        {
            VsanApi_650.VirtualMachineProfileSpec profileSpec = null;

            // A null policy is replaced by the cluster's default vSAN storage policy before the
            // request is built. Only the policy Id is sent, wrapped in a defined profile spec.
            if (policy == null)
            {
                policy = GetDefaultVsanStoragePolicy(cluster);
            }

            profileSpec = new VsanApi_650.VirtualMachineDefinedProfileSpec
            {
                profileId = policy.Id
            };

            try
            {
                var request = new VsanApi_650.VsanPerfCreateStatsObjectRequestType();
                request._this = _perfService;
                request.cluster = clusterMoRef;
                request.profile = profileSpec;

                _vsanHealthServiceProxy.VsanPerfCreateStatsObject(new VsanApi_650.VsanPerfCreateStatsObjectRequest(request));
            }
            catch (System.ServiceModel.FaultException fex)
            {
                throw Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Updates the storage policy of the stats object.
        /// </summary>
        private void UpdateStatsObjectStoragePolicy(
                Cluster cluster,
                VsanApi_650.ManagedObjectReference clusterMoRef,
                SpbmStoragePolicy policy)
        {

            // policy is dereferenced without a null check. The caller only reaches this method
            // when statsObjectStoragePolicy is not null.
            VsanApi_650.VirtualMachineProfileSpec profileSpec = new VsanApi_650.VirtualMachineDefinedProfileSpec
            {
                profileId = policy.Id
            };

            try
            {
                var request = new VsanApi_650.VsanPerfSetStatsObjectPolicyRequestType();
                request._this = _perfService;
                request.cluster = clusterMoRef;
                request.profile = profileSpec;

                _vsanHealthServiceProxy.VsanPerfSetStatsObjectPolicy(new VsanApi_650.VsanPerfSetStatsObjectPolicyRequest(request));
            }
            catch (System.ServiceModel.FaultException fex)
            {
                var viError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Disables the performance service.
        /// </summary>
        private void DisablePerformanceService(
                Cluster cluster,
                VsanApi_650.ManagedObjectReference clusterMoRef)
        {
            try
            {
                // Only the cluster is sent. The server deletes the cluster's stats object, which
                // turns the performance service off.
                var request = new VsanApi_650.VsanPerfDeleteStatsObjectRequestType();
                request._this = _perfService;
                request.cluster = clusterMoRef;

                _vsanHealthServiceProxy.VsanPerfDeleteStatsObject(new VsanApi_650.VsanPerfDeleteStatsObjectRequest(request));
            }
            catch (System.ServiceModel.FaultException fex)
            {
                var viError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorEnablingPerfService", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }
        #endregion

        #region Strecthed Cluster
        /// <summary>
        /// Stops a VSAN cluster from being stretched
        /// </summary>
        private void DisableStretchedCluster(
            VsanClusterConfiguration config,
            VsanApi_650.ManagedObjectReference clusterMoRef)
        {
            // A missing witness host in the current configuration is treated as "not stretched".
            // The error is reported and the method returns without contacting the server.
            var witnessHost = config.WitnessHost;

            if (witnessHost == null)
            {
                var vsanViError = new ViError("Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster",
                    ErrorCategory.InvalidOperation,
                    string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_NotStretchedCluster, config.Cluster.Name),
                    VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vsanViError);
                return;
            }
            // The Id string is parsed into a core reference, and its type and value are copied
            // into the proxy's own reference type. The same conversion is repeated for every host
            // below.
            var hostMoRef = new ManagedObjectReference(witnessHost.Id);
            var witnessHostMoRef = new VsanApi_650.ManagedObjectReference()
            {
                type = hostMoRef.Type,
                Value = hostMoRef.Value
            };

            try
            {
                var request = new VsanApi_650.VSANVcRemoveWitnessHostRequestType();
                request._this = _stretchedClusterService;
                request.cluster = clusterMoRef;
                request.witnessHost = witnessHostMoRef;
                // The witness is identified only by its reference, so no address is sent.
                request.witnessAddress = null;

                // The server returns a task reference. WaitForTask blocks until it finishes and
                // returns false, with a message in taskError, when the task fails.
                var task = _vsanHealthServiceProxy.VSANVcRemoveWitnessHost(new VsanApi_650.VSANVcRemoveWitnessHostRequest(request)).VSANVcRemoveWitnessHostResponse.returnval;
                string taskError;
                if (!WaitForTask(task, out taskError, config.Cluster))
                {
                    var vsanViError = new ViError("Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster",
                        ErrorCategory.InvalidOperation,
                        taskError,
                        VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vsanViError);
                }
            }
            catch (System.ServiceModel.FaultException fex)
            {
                var viError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, config.Cluster, "Storage_Impl_VsanServiceImpl_ErrorDisablingStretchedCluster", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Changes the configuration of the given cluster to a stretched cluster
        /// </summary>
        private void CreateStretchedCluster(
            Cluster cluster,
            VsanApi_650.ManagedObjectReference clusterMoRef,
            VMHost witnessHost, 
            VsanFaultDomain preferredFaultDomain,
            string witnessHostCacheDisk,
            string[] witnessHostCapacityDisk)
        {
            VsanFaultDomain secondaryFaultDomain;
            // Domain validation failures are reported and end the method before any host list,
            // witness reference or disk mapping is built.
            try
            {
                secondaryFaultDomain = ValidateAndGetSecondaryDomain(cluster, preferredFaultDomain);
            }
            catch (VimException viEx)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viEx);
                return;
            }

            // Create fault domain configuration
            var primaryFdHosts = new List<VsanApi_650.ManagedObjectReference>();
            // Hosts of the preferred domain fill the first domain list. The other domain's hosts
            // fill the second, so first always means preferred.
            foreach (var primaryHost in preferredFaultDomain.ToVMHost())
            {
                var moRef = new ManagedObjectReference(primaryHost.Id);
                var moRefHelper = new VsanApi_650.ManagedObjectReference()
                {
                    type = moRef.Type,
                    Value = moRef.Value
                };
                primaryFdHosts.Add(moRefHelper);
            }

            var secondaryFdHosts = new List<VsanApi_650.ManagedObjectReference>();
            foreach (var secondaryHost in secondaryFaultDomain.ToVMHost())
            {
                var moRef = new ManagedObjectReference(secondaryHost.Id);
                var moRefHelper = new VsanApi_650.ManagedObjectReference()
                {
                    type = moRef.Type,
                    Value = moRef.Value
                };
                secondaryFdHosts.Add(moRefHelper);
            }

            // Both names and both host arrays come from the two domains that
            // ValidateAndGetSecondaryDomain confirmed are the only ones in the cluster.
            var faultDomainConfig = new VsanApi_650.VimClusterVSANStretchedClusterFaultDomainConfig()
            {
                firstFdName = preferredFaultDomain.Name,
                secondFdName = secondaryFaultDomain.Name,
                firstFdHosts = primaryFdHosts.ToArray(),
                secondFdHosts = secondaryFdHosts.ToArray()
            };

            // Create witness host reference
            var witnessHostMoRef = new ManagedObjectReference(witnessHost.Id);
            // The witness host is converted the same way as the domain hosts. It is sent
            // separately from both fault domains.
            var witnessHostReference = new VsanApi_650.ManagedObjectReference()
            {
                type = witnessHostMoRef.Type,
                Value = witnessHostMoRef.Value
            };

            // Validate and create disk mapping for witness host by
            // using the user-provided input
            var diskMapping = CreateVsanHostDiskMap(witnessHost, witnessHostCacheDisk, witnessHostCapacityDisk);

            // Initiate task
            try
            {
                var request = new VsanApi_650.VSANVcConvertToStretchedClusterRequestType();
                request._this = _stretchedClusterService;
                request.cluster = clusterMoRef;
                request.faultDomainConfig = faultDomainConfig;
                request.witnessHost = witnessHostReference;
                // The preferred domain name is sent both as firstFdName and as preferredFd, so the
                // first domain is also the preferred one.
                request.preferredFd = preferredFaultDomain.Name;
                request.diskMapping = diskMapping;

                var task = _vsanHealthServiceProxy.VSANVcConvertToStretchedCluster(
                    new VsanApi_650.VSANVcConvertToStretchedClusterRequest(request)).VSANVcConvertToStretchedClusterResponse.returnval;
                string taskError;
                // A failed task is reported under the create error id with the task's own message.
                if (!WaitForTask(task, out taskError, cluster))
                {
                    var vsanViError = new ViError("Storage_Impl_VsanServiceImpl_ErrorCreatingStretchedCluster",
                        ErrorCategory.InvalidOperation,
                        taskError,
                        VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vsanViError);
                }
            }
            catch (System.ServiceModel.FaultException fex)
            {
                var viError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorCreatingStretchedCluster", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }

        /// <summary>
        /// Constructs the disk mapping used when initializing the
        /// direct-mapped object on a VSAN witness host.
        /// </summary>
        private VsanApi_650.VsanHostDiskMapping CreateVsanHostDiskMap(
            VMHost witnessHost, 
            string witnessCacheDisk, 
            string[] witnessCapacityDisks)
        {
            EvteTo.Vim.HostScsiDisk ssdDisk;
            EvteTo.Vim.HostScsiDisk[] nonSsdDisks;
            // This fills the single cache disk and the capacity disks from the names the user
            // supplied. Any exception it raises passes straight through this method.
            ValidateAndGetHostScsiDisk(witnessHost, witnessCacheDisk, witnessCapacityDisks, out ssdDisk, out nonSsdDisks);

            // The cache disk is wrapped in a one-element array so the same converter can be
            // reused. Element 0 is then taken as the mapping's ssd value.
            VsanApi_650.HostScsiDisk[] ssdDisks = ConvertHostScsiDisk(new[] { ssdDisk });
            VsanApi_650.HostScsiDisk[] nonSsdDisksConverted = ConvertHostScsiDisk(nonSsdDisks);

            VsanApi_650.VsanHostDiskMapping diskMapping = new VsanApi_650.VsanHostDiskMapping
            {
                nonSsd = nonSsdDisksConverted,
                ssd = ssdDisks[0]
            };
            return diskMapping;
        }

        private VsanFaultDomain ValidateAndGetSecondaryDomain(Cluster cluster, VsanFaultDomain preferredFaultDomain)
        {
            // Exactly two fault domains are required. For example, a cluster with three domains
            // throws an error whose message includes the count 3.
            var faultDomains = GetVsanFaultDomain(new[] { cluster as ClusterInterop }, null, null).ToList();
            if (faultDomains.Count() != 2)
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_StretchedClusterRequiresExactlyTwoFaultDomains",
                    ErrorCategory.InvalidArgument,
                    string.Format(
                        Storage.Impl.Resources.Strings
                            .Storage_Impl_VsanServiceImpl_StretchedClusterRequiresExactlyTwoFaultDomains,
                        cluster.Name, faultDomains.Count()),
                    VimExceptionSeverity.Major);
            }

            // The preferred domain is matched by name. If no domain carries that name, First
            // throws InvalidOperationException, which is not a VimException.
            var primaryFaultDomain = faultDomains.First(p => p.Name == preferredFaultDomain.Name);
            // With exactly two domains, the one whose name differs from the preferred name is the
            // secondary.
            var secondaryFaultDomain = faultDomains.First(p => p.Name != preferredFaultDomain.Name);
            // All hosts in the cluster are listed so they can be compared with the hosts in the
            // two domains.
            var allHosts = _client.VIClient.InventoryService.GetVMHost(null, null, new List<VIContainerInterop>(new[] { cluster as ClusterInterop }), true, null, null, null, null, null);
            // Only counts are compared, not which hosts they are. For example, domains of 3 and 2
            // hosts in a 6-host cluster give 5 against 6, which throws
            // NotAllHostsAreInFaultDomains.
            if (primaryFaultDomain.ToVMHost().Count() + secondaryFaultDomain.ToVMHost().Count() != allHosts.Count)
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_NotAllHostsAreInFaultDomains",
                    ErrorCategory.InvalidArgument,
                    string.Format(Storage.Impl.Resources.Strings.Storage_Impl_VsanServiceImpl_NotAllHostsAreInFaultDomains, cluster.Name),
                    VimExceptionSeverity.Major);
            }

            return secondaryFaultDomain;
        }

        /// <summary>
        /// Changes only which domain is preferred on a cluster that is already stretched. The name
        /// is passed through without checking it against the cluster's domains.
        /// </summary>
        private void UpdateStretchedClusterSettings(
            Cluster cluster,
            VsanApi_650.ManagedObjectReference clusterMoRef, 
            string preferredFaultDomainName)
        {
            try
            {
                var request = new VsanApi_650.VSANVcSetPreferredFaultDomainRequestType();
                request._this = _stretchedClusterService;
                request.cluster = clusterMoRef;
                request.preferredFd = preferredFaultDomainName;
                // No witness is sent, so only the preferred domain name changes.
                request.witnessHost = null;

                var task = _vsanHealthServiceProxy.VSANVcSetPreferredFaultDomain(
                    new VsanApi_650.VSANVcSetPreferredFaultDomainRequest(request)).VSANVcSetPreferredFaultDomainResponse.returnval;
                string taskError;
                // The task is awaited. A failure is reported with the task's message under the
                // preferred-domain error id rather than thrown.
                if (!WaitForTask(task, out taskError, cluster))
                {
                    var vsanViError = new ViError("Storage_Impl_VsanServiceImpl_ErrorUpdatingPreferredFaultDomain",
                        ErrorCategory.InvalidOperation,
                        taskError,
                        VimExceptionSeverity.Major, null, null, null, _client.VIClient.ConnectionId);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vsanViError);
                }
            }
            catch (System.ServiceModel.FaultException fex)
            {
                var viError = Utils.VsanProxyObjectHelper.ConvertFaultExceptionToViError(fex, cluster, "Storage_Impl_VsanServiceImpl_ErrorUpdatingPreferredFaultDomain", _client.VIClient.ConnectionId);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
            }
        }
        #endregion
    }
}
