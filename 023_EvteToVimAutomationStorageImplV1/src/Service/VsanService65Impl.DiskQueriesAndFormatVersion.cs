/*
 * Reads vSAN disk and disk-group data from hosts and starts a disk format upgrade on a cluster, as
 * part of the vSAN service. Disk queries resolve host views, keep the vSAN-enabled ones, and ask
 * the disk management service for each host's disk mappings. Each mapping (one cache disk plus its
 * capacity disks) becomes one shared disk-group object and one disk object per member. The format
 * upgrade runs a preflight check with a conversion spec and sends the same spec to the upgrade
 * call only when the check says it is supported. The remaining helpers find a host's vSAN
 * managers, check disk eligibility, and map migration modes to decommission actions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Net.Http;
using System.ServiceModel;
using EvteTo.VimAutomation.ViCore.Interop.V1.Cis;
using EvteTo.VimAutomation.ViCore.Interop.V1.Data;
using EvteTo.VimAutomation.ViCore.Interop.V1.Vim.Methods;
using EvteTo.VimAutomation.ViCore.Interop.V1.Vim.Types;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using Vim = EvteTo.Vim;
using VimConverter = EvteTo.Vim.VIConvert;
using VsanApiTypes = VsanApi_650;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using System.Management.Automation.Runspaces;
using EvteToTypes = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteToInter = EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.Helpers;
using EvteTo.VimAutomation.Sdk.Types.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Encryption;
using EvteTo.VimAutomation.Storage.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Impl.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteToInterop = EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service {
    internal partial class VsanService65Impl : VsanService {

        /// <summary>
        /// Fetches only the configManager.vsanSystem property of the host view, so other parts of
        /// ConfigManager are not populated. A missing config manager or a missing vSAN system
        /// reference gets the same NoVsanManager error, and no wrapper is built.
        /// </summary>
        private Vim.HostVsanSystem GetHostVsanSystem(string hostId) {
            var hostView = (Vim.HostSystem)_client.StorageVimClient.GetView(MoHelper.ConvertToViNetMoRef(hostId), new[] { "configManager.vsanSystem" });

            if (hostView.ConfigManager == null || hostView.ConfigManager.VsanSystem == null) {
                throw new VimException("Storage_Impl_VsanServiceImpl_NoVsanManager", ErrorCategory.InvalidOperation, Strings.Storage_Impl_VsanServiceImpl_NoVsanManager, VimExceptionSeverity.Error, null, null, null, null);
            }

            return new Vim.HostVsanSystem(_client.StorageVimClient, hostView.ConfigManager.VsanSystem);
        }

        /// <summary>
        /// Same pattern as GetHostVsanSystem, but it starts from an existing host view's MoRef and
        /// reads the vsanInternalSystem reference. It fails with the same NoVsanManager error when
        /// that reference is absent.
        /// </summary>
        private Vim.HostVsanInternalSystem GetHostVsanInternalSystem(Vim.HostSystem host) {
            var hostView = (Vim.HostSystem)_client.StorageVimClient.GetView(host.MoRef, new[] { "configManager.vsanInternalSystem" });

            if (hostView.ConfigManager == null || hostView.ConfigManager.VsanInternalSystem == null) {
                throw new VimException("Storage_Impl_VsanServiceImpl_NoVsanManager", ErrorCategory.InvalidOperation, Strings.Storage_Impl_VsanServiceImpl_NoVsanManager, VimExceptionSeverity.Error, null, null, null, null);
            }

            return new Vim.HostVsanInternalSystem(_client.StorageVimClient, hostView.ConfigManager.VsanInternalSystem);
        }

        /// <summary>
        /// Asks the host which of the named disks can be used by vSAN and returns the raw results
        /// only when every disk is eligible. Each ineligible disk is reported on its own through
        /// ProcessError. One final exception then stops the caller, so every problem disk has
        /// already been reported when it fails.
        /// </summary>
        private Vim.VsanHostDiskResult[] QueryDisksForVsanEligibility(Vim.HostVsanSystem hostVsanSystem, List<string> diskCanonicalNames) {

            Vim.VsanHostDiskResult[] results;
            try {
                results = hostVsanSystem.QueryDisksForVsan(diskCanonicalNames.ToArray());
            }
            catch (Vim.VimException e) {
                // Server faults are turned into the product's error type here. The eligibility
                // checks below therefore only ever see a successful reply.
                throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_QueryDisksForVsan", e);
            }

            // An empty reply means none of the requested disks were found on the host. That is
            // treated as an error rather than returned as an empty array.
            if (results.IsEmpty()) {
                throw new VimException("Storage_Impl_VsanServiceImpl_DiskNotFound", ErrorCategory.InvalidResult, Strings.Storage_Impl_VsanServiceImpl_DiskNotFound, VimExceptionSeverity.Error, null, null, null, null);
            }

            bool filterOperationStatus = true;
            foreach (Vim.VsanHostDiskResult result in results) {
                // States are compared as strings, so the enum member is converted to its name to
                // match the server value.
                if (result.State != Vim.VsanHostDiskResultState.eligible.ToString()) {
                    filterOperationStatus = false;
                    VimException exception;
                    // Order of checks: a server error on the disk wins first, then inUse, then any
                    // other non-eligible state. Only the first case attaches the result object to
                    // the exception.
                    if (result.Error != null) {
                        // Disk is cast to ScsiLun to get its canonical name for the message. The
                        // message also carries the server's localized error text.
                        var reason = String.Format(Strings.Storage_Impl_VsanServiceImpl_DiskEligibilityError, ((Vim.ScsiLun)result.Disk).CanonicalName, result.Error.LocalizedMessage);
                        exception = new VimException("Storage_Impl_VsanServiceImpl_DiskEligibilityError", ErrorCategory.InvalidArgument, reason, VimExceptionSeverity.Error, result, null, null, null);
                    }
                    else if (result.State == Vim.VsanHostDiskResultState.inUse.ToString()) {
                        var reason = String.Format(Strings.Storage_Impl_VsanServiceImpl_DiskInUse, ((Vim.ScsiLun)result.Disk).CanonicalName);
                        exception = new VimException("Storage_Impl_VsanServiceImpl_DiskInUse", ErrorCategory.InvalidArgument, reason, VimExceptionSeverity.Error, null, null, null, null);
                    }
                    else {
                        var reason = String.Format(Strings.Storage_Impl_VsanServiceImpl_DiskNotEligible, ((Vim.ScsiLun)result.Disk).CanonicalName, result.State);
                        exception = new VimException("Storage_Impl_VsanServiceImpl_DiskNotEligible", ErrorCategory.InvalidArgument, reason, VimExceptionSeverity.Error, null, null, null, null);
                    }

                    CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                }
            }
            // Thrown after the loop, not inside it, so every non-eligible disk in the batch is
            // reported before the failure.
            if (filterOperationStatus == false) {
                throw new VimException("Storage_Impl_VsanServiceImpl_DiskNotSuitable_Partially", ErrorCategory.InvalidArgument, Strings.Storage_Impl_VsanServiceImpl_DiskNotSuitable, VimExceptionSeverity.Error, null, null, null, null);
            }

            return results;
        }

        #region API implementation

        /// <summary>
        /// Builds one conversion spec and uses it for both the preflight check and the upgrade
        /// call, so the upgrade runs with exactly the options that passed the check. Returns a task
        /// wrapper when the upgrade starts. When the preflight rejects it, the issues are reported
        /// through ProcessError and null is returned.
        /// </summary>
        public EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop UpdateVsanDiskFormatVersion(
            EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster cluster,
            bool? allowReducedRedundancy,
            bool? spaceEfficiencyEnabled,
            bool? encryptionEnabled,
            KmsCluster kmsCluster,
            bool? eraseDiskbeforeUse,
            bool? skipHostRemediation) {

            VsanApiTypes.ManagedObjectReference clusterMoRef = ValidateClusterAndGetMoRef(cluster);

            // Data effeciency config will be enabled or disabled in an all or nothing manner
            // Hence only setting either compression or dedup cannot be sent to the service
            VsanApi_650.VsanDataEfficiencyConfig dataEfficiencyConfig = null;
            // Only an explicit true builds a config. False and null both leave it null, so no data
            // efficiency settings go into the spec.
            if (spaceEfficiencyEnabled == true)
            {
                dataEfficiencyConfig = new VsanApiTypes.VsanDataEfficiencyConfig
                {
                    compressionEnabled = true,
                    compressionEnabledSpecified = true,
                    dedupEnabled = true
                };

            }
            VsanApi_650.VsanDataEncryptionConfig dataEncryptionConfig = null;
            // Encryption settings are sent only when encryption is explicitly requested. The KMS
            // cluster is optional, and with none given kmsProviderId stays null.
            if (encryptionEnabled == true)
            {
                VsanApi_650.KeyProviderId kmsKeyProviderId = null;
                if (kmsCluster != null)
                {
                    kmsKeyProviderId = new VsanApi_650.KeyProviderId
                    {
                        id = kmsCluster.Id
                    };
                }
                // The *Specified flags follow the XML serializer pattern: when false, the
                // value-type field is left out of the request. eraseDisksBeforeUse is therefore
                // sent only when the caller supplied it, and GetValueOrDefault just avoids reading
                // a null.
                dataEncryptionConfig = new VsanApi_650.VsanDataEncryptionConfig
                {
                    encryptionEnabled = true,
                    eraseDisksBeforeUse = eraseDiskbeforeUse.GetValueOrDefault(),
                    eraseDisksBeforeUseSpecified = (eraseDiskbeforeUse != null),
                    kmsProviderId = kmsKeyProviderId

                };
            }

            // skipHostRemediation uses the same rule: it is serialized only when the caller passed
            // a value.
            VsanApi_650.VsanDiskFormatConversionSpec conversionSpec = new VsanApi_650.VsanDiskFormatConversionSpec
            {
                dataEfficiencyConfig = dataEfficiencyConfig,
                dataEncryptionConfig = dataEncryptionConfig,
                skipHostRemediation = skipHostRemediation.GetValueOrDefault(),
                skipHostRemediationSpecified = (skipHostRemediation != null),
            };

            // Preflight check on the upgrade system service. Format downgrade is set to false and
            // marked unspecified, so that field is omitted from the request.
            var preflightRequest = new VsanApi_650.PerformVsanUpgradePreflightCheckExRequestType
            {
                _this = _upgradeSystemService,
                cluster = clusterMoRef,
                downgradeFormat = false,
                downgradeFormatSpecified = false,
                spec = conversionSpec
            };

            var upgradeCheckResult = _vsanHealthServiceProxy.PerformVsanUpgradePreflightCheckEx(
                new VsanApi_650.PerformVsanUpgradePreflightCheckExRequest(preflightRequest)).
                PerformVsanUpgradePreflightCheckExResponse.returnval;

            // Only a supported preflight result goes on to the real upgrade. Otherwise nothing is
            // changed on the cluster.
            if (upgradeCheckResult.isSupported)
            {
                // Object upgrade, downgrade and host exclusion are all left unset. Only the shared
                // conversion spec drives the operation.
                var upgradeRequest = new VsanApi_650.PerformVsanUpgradeExRequestType
                {
                    _this = _upgradeSystemService,
                    cluster = clusterMoRef,
                    performObjectUpgrade = false,
                    performObjectUpgradeSpecified = false,
                    downgradeFormat = false,
                    downgradeFormatSpecified = false,
                    excludeHosts = null,
                    spec = conversionSpec
                };

                var vsanTaskMoRef = _vsanHealthServiceProxy.PerformVsanUpgradeEx(
                    new VsanApi_650.PerformVsanUpgradeExRequest(upgradeRequest)).
                    PerformVsanUpgradeExResponse.returnval;
                // The task reference returned by the vSAN API type is copied into a Vim
                // ManagedObjectReference. GetServerTask can then track it like any other server
                // task.
                var serverTaskRef = new Vim.ManagedObjectReference
                {
                    Type = vsanTaskMoRef.type,
                    Value = vsanTaskMoRef.Value
                };
                return GetServerTask(serverTaskRef, task => new UpdateVsanDiskFormatTaskInfo(cluster));
            }
            else
            {
                // Adds each preflight issue as a numbered line. For example, two issues give the
                // base message followed by "\n1. <first msg>\n2. <second msg>".
                string reason = string.Format(Strings.StorageImpl_VsanServiceImpl_UpdateVsanDiskFormatFailed, cluster.Name);
                if (upgradeCheckResult.issues != null)
                {
                    for (int i = 0; i < upgradeCheckResult.issues.Length; i++)
                    {
                        reason += "\n" + (i + 1) + ". " + upgradeCheckResult.issues[i].msg;
                    }
                }
                var exception = new VimException("StorageImpl_VsanServiceImpl_UpdateVsanDiskFormatFailed", ErrorCategory.InvalidArgument, reason, VimExceptionSeverity.Error, null, null, null, null);
                // The failure is reported through the error service instead of being thrown, and
                // the caller receives null instead of a task.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                return null;
            }
        }

        /// <summary>
        /// Iterator, so no host is queried until the result is enumerated. All matching mappings
        /// are collected before the first disk is yielded. Disk groups, when given, narrow both the
        /// hosts queried and the mappings kept, and canonical names narrow the individual disks.
        /// </summary>
        public IEnumerable<EvteToInter.Vsan.VsanDiskInterop> GetVsanDisk(string[] canonicalName, VsanDiskGroup[] vsanDiskGroup)
        {

            var hostIds = new List<string>(Array.ConvertAll(vsanDiskGroup, input => input.VMHost.Id));

            // With disk groups, only their hosts are fetched. Without them, every host view in the
            // inventory is fetched.
            Vim.ObjectSpec[] hostSpecs = vsanDiskGroup.HasValue() ? GetHostViewsByHostIds(hostIds) : GetAllHostViewsSpec();

            MappingPredicate filter;
            if (vsanDiskGroup.HasValue())
            {
                var diskGroupUuids = new List<string>(Array.ConvertAll(vsanDiskGroup, input => input.Uuid));
                // A disk group is matched through its cache disk's UUID, compared with the group's
                // Uuid. For example, a group whose Uuid equals a mapping's Ssd.Uuid keeps that
                // whole mapping.
                filter = (id, mapping) => { return diskGroupUuids.Contains(mapping.Ssd.Uuid); };
            }
            else
            {
                filter = (id, mapping) => { return true; };
            }


            var results = new List<EvteToInter.Vsan.VsanDiskInterop[]>();
            foreach (Vim.HostSystem hostView in GetHostViews(hostSpecs, null))
            {
                // Hosts without vSAN enabled are skipped, because asking them for disk mappings
                // would have nothing to return.
                if (hostView.Config.VsanHostConfig.Enabled == true)
                {

                    // The disk management service needs the host reference as a vSAN API type, so
                    // type and value are copied over from the Vim MoRef.
                    VsanApiTypes.ManagedObjectReference hostMoRef = new VsanApiTypes.ManagedObjectReference
                    {
                        type = hostView.MoRef.Type,
                        Value = hostView.MoRef.Value
                    };

                    var hostId = MoHelper.ConvertToStringId(hostView.MoRef);
                    // The inventory host object is looked up once per host and shared by every
                    // disk group built from it.
                    var vmHost = _client.VIClient.MoService.GetMoById<EvteToInterop.Inventory.VMHostInterop>(hostId, true);

                    var request = new VsanApiTypes.QueryDiskMappingsRequestType();
                    request._this = _diskMgmtService;
                    request.host = hostMoRef;

                    var result = _vsanHealthServiceProxy.QueryDiskMappings(new VsanApiTypes.QueryDiskMappingsRequest(request));
                    foreach (var mapInfo in result.QueryDiskMappingsResponse1)
                    {
                        // Each mapping is converted to the Vim type so the shared filter and
                        // conversion helpers can work with it.
                        var mapping = (Vim.VsanHostDiskMapping)VimConverter.ToVim(mapInfo.mapping);
                        // A mapping is kept when any of its disks matches a name. As a result,
                        // whole groups are converted here and single disks are picked later.
                        if (CanonicalNameFilter(canonicalName, mapping) && filter(hostId, mapping))
                        {

                            results.Add(ConvertMappingToVsanDisk(vmHost, mapping, mapInfo.isAllFlash, mapInfo.isMounted));
                        }
                    }
                }
            }

            // Second pass at disk level. With a name of B, a group with cache A and capacity B and
            // C passes the mapping filter, all three disks are built, and only B is yielded. With
            // no names, every disk is yielded.
            Predicate<string> canonicalNameFilter = s => canonicalName.MatchAny(s);
            foreach (var disks in results)
            {
                foreach (var disk in disks)
                {
                    if (canonicalName.IsEmpty() || canonicalNameFilter(disk.CanonicalName))
                    {
                        yield return disk;
                    }
                }
            }
        }


        /// <summary>
        /// Not an iterator, so a null ids throws at once on call. It loads every vSAN disk by
        /// passing an empty disk-group array, then keeps only those whose Id is in ids.
        /// </summary>
        public IEnumerable<EvteToInter.Vsan.VsanDiskInterop> GetVsanDiskById(string[] ids)
        {
            if (ids == null) {
                throw new ArgumentNullException("ids");
            }
            List<VsanDiskGroup> vsanDiskGroups = new List<VsanDiskGroup>();
            var diskList = GetVsanDisk(null, vsanDiskGroups.ToArray());
            return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(diskList, "Id", new List<string>(ids), true);
        }

        /// <summary>
        /// True when the cache disk's canonical name matches, or when any capacity disk's name
        /// does. A mapping without capacity disks can only match through its cache disk.
        /// </summary>
        internal bool CanonicalNameFilter(string[] canonicalNames, Vim.VsanHostDiskMapping mapping)
        {
            Predicate<string> canonicalNameFilter = s => canonicalNames.MatchAny(s);
            if (canonicalNameFilter(mapping.Ssd.CanonicalName))
            {
                return true;
            }
            else if (mapping.NonSsd != null)
            {
                var array = Array.ConvertAll(mapping.NonSsd, input => input.CanonicalName);
                return Array.Exists(array, canonicalNameFilter);
            }
            return false;
        }

        /// <summary>
        /// Iterator, so even the null check on vmhosts runs only once the result is enumerated.
        /// Each host is handled on its own. A host with no matching view is reported and skipped,
        /// while a fault from the disk service ends the enumeration.
        /// </summary>
        public IEnumerable<EvteToInter.Vsan.VsanDiskInterop> GetVsanDiskByVMHost(EvteToTypes.Inventory.VMHost[] vmhosts, string[] canonicalName)
        {

            if (vmhosts == null)
            {
                throw new ArgumentNullException("vmhosts");
            }

            List<EvteToInter.Vsan.VsanDiskInterop[]> tempList =
                new List<EvteToInter.Vsan.VsanDiskInterop[]>();
            // All host views are requested in one batch. Each input host is then matched to its
            // view by id inside the loop.
            Vim.ObjectSpec[] hostSpecs = GetHostViewsByHostIds(
                Array.ConvertAll(vmhosts, p => p.Id).ToList());

            IEnumerable<Vim.HostSystem> hostViews = GetHostViews(hostSpecs, null);
            foreach (EvteToTypes.Inventory.VMHost vmhost in vmhosts)
            {
                try
                {
                    // First throws InvalidOperationException when no view's MoRef string equals
                    // the host id. The catch below turns that into a per-host VMHostNotFound
                    // error.
                    Vim.HostSystem hostView = hostViews.First(
                        p => p.MoRef.ToString() == vmhost.Id);

                    if (hostView.Config.VsanHostConfig.Enabled == true)
                    {
                        VsanApiTypes.ManagedObjectReference hostMoRef = new VsanApiTypes.ManagedObjectReference
                        {
                                type = hostView.MoRef.Type,
                                Value = hostView.MoRef.Value
                        };

                        var request = new VsanApiTypes.QueryDiskMappingsRequestType();
                        request._this = _diskMgmtService;
                        request.host = hostMoRef;
                        var result = _vsanHealthServiceProxy.QueryDiskMappings(new VsanApiTypes.QueryDiskMappingsRequest(request));
                        foreach (var mapInfo in result.QueryDiskMappingsResponse1)
                        {
                            var mapping = (Vim.VsanHostDiskMapping)VimConverter.ToVim(mapInfo.mapping);
                            if (CanonicalNameFilter(canonicalName, mapping))
                            {
                                // The caller's own VMHost object is passed in, so the resulting
                                // disk groups refer to the host the caller passed rather than to a
                                // fresh inventory lookup.
                                tempList.Add(ConvertMappingToVsanDisk(vmhost, mapping, mapInfo.isAllFlash, mapInfo.isMounted));
                            }
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    var resolveExceptionMsg = Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound;
                    var viErr = new VimException("Storage_Impl_VsanServiceImpl_VMHostNotFound", ErrorCategory.InvalidArgument,
                        string.Format(resolveExceptionMsg, vmhost.Name), VimExceptionSeverity.Error, null, null, null, null);

                    CoreServiceFactory.CoreService.ErrorService.ProcessError(viErr);
                }
                catch (FaultException e)
                {
                    // Service faults are converted with the current host and connection id
                    // attached, then rethrown. This stops processing of the remaining hosts.
                    throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, vmhost,
                        "Storage_Impl_VsanServiceImpl_ErrorFetchingDiskGroup", _client.VIClient.ConnectionId);
                }
            }
            foreach (var disks in tempList)
            {
                foreach (var disk in disks)
                {
                    // Same disk-level name filter as in GetVsanDisk. It narrows whole matching
                    // mappings down to the named disks, and an empty name list yields all of them.
                    if (canonicalName.IsEmpty() ||
                        canonicalName.MatchAny(disk.CanonicalName))
                    {
                        yield return disk;
                    }
                }
            }
        }

        /// <summary>
        /// Loads all SCSI LUNs of the host once and matches each disk to its LUN by canonical name,
        /// so the disks don't each query the host again. The cache disk goes first with isCacheDisk
        /// set to true, followed by the capacity disks in mapping order. All of them share one
        /// disk-group object. First throws if a disk has no LUN with its canonical name.
        /// </summary>
        private EvteToInter.Vsan.VsanDiskInterop[] ConvertMappingToVsanDisk(EvteToTypes.Inventory.VMHost host, Vim.VsanHostDiskMapping mapping, bool isAllFlash, bool isMounted)
        {
            var results = new List<EvteToInter.Vsan.VsanDiskInterop>();
            var scsiLuns = _client.VIClient.StorageService.GetScsiLun(host as EvteToInterop.Inventory.VMHostInterop, null, null, null);
            var vsanDiskGroup = ConvertMappingToVsanDiskGroup(host, mapping, isAllFlash, isMounted);
            results.Add(ConvertHostScsiDiskToVsanDisk(mapping.Ssd, true, vsanDiskGroup, scsiLuns.First(p => p.CanonicalName == mapping.Ssd.CanonicalName)));
            if (mapping.NonSsd != null)
            {
                foreach (var nonSsdDisk in mapping.NonSsd)
                {
                    results.Add(ConvertHostScsiDiskToVsanDisk(nonSsdDisk, false, vsanDiskGroup, scsiLuns.First(p => p.CanonicalName == nonSsdDisk.CanonicalName)));
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// The group's format version comes from the cache disk. When the cache disk has a version,
        /// any capacity disk with a higher version replaces it; for example, cache 3 and capacity 3
        /// and 5 give 5. Disks without VsanDiskInfo are ignored.
        /// </summary>
        private EvteToInter.Vsan.VsanDiskGroupInterop ConvertMappingToVsanDiskGroup(EvteToTypes.Inventory.VMHost host, Vim.VsanHostDiskMapping mapping, bool isAllFlash, bool isMounted)
        {
            int? formatVersion = null;
            if (mapping.Ssd.VsanDiskInfo != null)
            {
                formatVersion = mapping.Ssd.VsanDiskInfo.FormatVersion;
            }
            // A null NonSsd array is treated as empty, so groups with only a cache disk still
            // work.
            foreach (var nonSsdDisk in mapping.NonSsd ?? Enumerable.Empty<Vim.HostScsiDisk>())
            {
                if (nonSsdDisk.VsanDiskInfo != null)
                {
                    if (formatVersion < nonSsdDisk.VsanDiskInfo.FormatVersion)
                    {
                        formatVersion = nonSsdDisk.VsanDiskInfo.FormatVersion;
                    }
                }
            }
            return new VsanDiskGroupImpl(host, mapping, formatVersion, _client.VIClient.ConnectionId, isAllFlash, isMounted);
        }

        /// <summary>
        /// When no LUN is supplied, it is looked up on the parent group's host by this disk's
        /// canonical name. FirstOrDefault leaves it null if nothing matches.
        /// </summary>
        private EvteToInter.Vsan.VsanDiskInterop ConvertHostScsiDiskToVsanDisk(Vim.HostScsiDisk scsiDisk, bool? isCacheDisk, VsanDiskGroup parentGroup, EvteToTypes.Host.Storage.Scsi.ScsiLun scsiLun = null)
        {
            if (scsiLun == null)
            {
                scsiLun = _client.VIClient.StorageService.GetScsiLun(parentGroup.VMHost as EvteToInterop.Inventory.VMHostInterop, null, new[] { scsiDisk.CanonicalName }, null)
                    .FirstOrDefault();
            }
            return new VsanDiskImpl(parentGroup, scsiDisk, scsiLun, isCacheDisk, _client.VIClient.ConnectionId);
        }

        /// <summary>
        /// Turns the user-facing data migration mode into the server's decommission action name:
        /// Full maps to evacuateAllData, EnsureAccessibility to ensureObjectAccessibility, and
        /// NoDataMigration to noAction. Any other value returns null.
        /// </summary>
        private string GetVsanDecommissionAction(EvteToTypes.Vsan.VsanDataMigrationMode mode)
        {
            switch (mode)
            {
                case EvteToTypes.Vsan.VsanDataMigrationMode.Full:
                    return Vim.VsanHostDecommissionModeObjectAction.evacuateAllData.ToString();
                case EvteToTypes.Vsan.VsanDataMigrationMode.EnsureAccessibility:
                    return Vim.VsanHostDecommissionModeObjectAction.ensureObjectAccessibility.ToString();
                case EvteToTypes.Vsan.VsanDataMigrationMode.NoDataMigration:
                    return Vim.VsanHostDecommissionModeObjectAction.noAction.ToString();
                default:
                    return null;
            }
        }
        #endregion
    }
}
