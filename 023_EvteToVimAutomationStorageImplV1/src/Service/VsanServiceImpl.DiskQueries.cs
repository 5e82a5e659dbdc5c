/*
 * Queries vSAN disk information for hosts and clusters and converts it into interop objects:
 * storage-pool disks with capacity percentages, vSAN Direct disks, and disk groups. The public
 * methods first work out which hosts to query, either from the hosts or clusters they are given or
 * from every host or cluster view that ViewUtils returns. They then call _diskMgmtService once per
 * host, convert what comes back, and filter the combined list by canonical name, name or Id. Id
 * lookups gather every disk or group first and filter afterwards. Disk-group queries skip hosts
 * whose vSAN host config is not enabled, and the direct-disk methods call ValidateVsan70u1Support
 * before doing anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VimVsanHostVsanManagedDisksInfo = EvteTo.Vsan.Views.VimVsanHostVsanManagedDisksInfo;
using VimVsanHostVsanDirectStorage = EvteTo.Vsan.Views.VimVsanHostVsanDirectStorage;
using VimVsanHostDiskMapInfoEx = EvteTo.Vsan.Views.VimVsanHostDiskMapInfoEx;
using VMHostInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop;
using ClusterInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop;
using VMHost = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost;
using VimVsanHostQueryVsanDisksSpec = EvteTo.Vsan.Views.VimVsanHostQueryVsanDisksSpec;
using VimVsanHostStoragePoolInfo = EvteTo.Vsan.Views.VimVsanHostStoragePoolInfo;
using VimVsanHostVsanScsiDisk = EvteTo.Vsan.Views.VimVsanHostVsanScsiDisk;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    using EvteTo.Vim;
    using System.Linq;
    using System.Management.Automation;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Util10;
    using Newtonsoft.Json.Linq;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using EvteTo.VimAutomation.Storage.Impl.Resources;
    using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

    /// <summary>
    /// VsanService implementation class
    /// </summary>
    internal partial class VsanServiceImpl : EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
    {
        /// <summary>
        /// Flattens every disk of every storage pool into one list for the given host, adding
        /// capacity figures looked up by the disk's vSAN UUID in the table from
        /// GetDiskCapacityHashtable. Null or empty pools, and pools with no disks, add nothing, so
        /// the result can be empty but is never null.
        /// </summary>
        private List<VsanStoragePoolDiskInterop> convertToVsanStoragePoolDisk(VimVsanHostStoragePoolInfo[] storagePools, VMHost host)
        {
            // Factor that turns a ratio into a percentage, e.g. 0.25 becomes 25.
            int multiply = 100;
            // Fetched once per call and reused for every disk; it is indexed first by vSAN UUID
            // and then by a field name such as "capacity" or "lsom_objects_count".
            var diskCapacityhashTable = this.GetDiskCapacityHashtable((VMHostInterop)host);
            var vsanStoragePoolDisks = new List<VsanStoragePoolDiskInterop>();
            if (null != storagePools && storagePools.Length > 0)
            {
                for (int i = 0; i < storagePools.Length; i++)
                {
                    if (null != storagePools[i].StoragePoolDisks && storagePools[i].StoragePoolDisks.Length > 0)
                    {
                        for (int j = 0; j < storagePools[i].StoragePoolDisks.Length; j++)
                        {
                            HostScsiDisk LocalVsanDisk = storagePools[i].StoragePoolDisks[j].Disk;
                            string accessMode = _client.VIClient.ConnectionId;
                            // Null when the pool disk reports no error; ?. keeps a missing Error
                            // from throwing.
                            string mountFailedReason = storagePools[i].StoragePoolDisks[j].Error?.LocalizedMessage;
                            bool? mounted = storagePools[i].StoragePoolDisks[j].IsMounted;
                            bool? encryption = storagePools[i].StoragePoolDisks[j].IsEncrypted;
                            string encryptionKey = storagePools[i].StoragePoolDisks[j].DekId;
                            string CanonicalName = storagePools[i].StoragePoolDisks[j].Disk.CanonicalName;
                            string DiskType = storagePools[i].StoragePoolDisks[j].DiskType;
                            // This first instance is needed only to expose ExtensionData for the
                            // UUID lookup below; one of the two fuller instances replaces it
                            // before anything is added to the list.
                            VsanStoragePoolDiskImpl vsanStoragePoolDiskInterop = new VsanStoragePoolDiskImpl(
                                                      LocalVsanDisk,
                                                      accessMode,
                                                      mountFailedReason,
                                                      mounted,
                                                      encryption,
                                                      encryptionKey,
                                                      convertToVsanStoragePoolDiskType(DiskType ?? ""),
                                                      CanonicalName,
                                                      host);
                            // The cast expects ExtensionData to be a HostScsiDisk carrying
                            // VsanDiskInfo; its VsanUuid is the key into the capacity table.
                            var VsanUuid = ((HostScsiDisk)vsanStoragePoolDiskInterop.ExtensionData).VsanDiskInfo.VsanUuid;
                            // A null table entry counts as zero; a non-null one is cast to long
                            // and converted by GetGBFromBytes.
                            decimal? DiskCapacityMB = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["capacity"] == null) ? 0 : (long)diskCapacityhashTable[VsanUuid]["capacity"]);
                            // Both stay null when the capacity is null or zero, so no division by
                            // zero takes place.
                            decimal? DiskConsumedPercentage = null;
                            decimal? DiskReservedPercentage = null;
                            if (DiskCapacityMB != null && DiskCapacityMB != 0)
                            {
                                decimal? UsedSpace = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["capacityUsed"] == null) ? 0 : (long)diskCapacityhashTable[VsanUuid]["capacityUsed"]);
                                // e.g. 50 used out of a capacity of 200 gives 0.25, and
                                // multiplying by 100 gives 25 percent.
                                decimal? Percentage = UsedSpace / DiskCapacityMB;
                                DiskConsumedPercentage = Percentage * multiply;
                                decimal? ReservedSpace = VsanProxyObjectHelper.GetGBFromBytes(
                                                            (diskCapacityhashTable[VsanUuid]["capacityReserved"] == null) ? 0 : (long)diskCapacityhashTable[VsanUuid]["capacityReserved"]);
                                // Reserved space follows the same pattern: 20 reserved out of 200
                                // gives 0.1, i.e. 10 percent.
                                decimal? reservedSpacePercentage = ReservedSpace / DiskCapacityMB;
                                DiskReservedPercentage = reservedSpacePercentage * multiply;
                            }
                            // The physical and logical figures are read for every disk but are
                            // only used when the check below passes.
                            var DiskflashCapacityMB = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["physDiskCapacity"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["physDiskCapacity"]);
                            var DiskflashFreeMB = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["physDiskCapacityUsed"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["physDiskCapacityUsed"]);
                            var DiskflashReservedMB = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["physDiskCapacityReserved"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["physDiskCapacityReserved"]);
                            var logicalCapacity = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["logicalCapacity"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["logicalCapacity"]);
                            var logicalCapacityUsed = VsanProxyObjectHelper.GetGBFromBytes(
                                                    (diskCapacityhashTable[VsanUuid]["logicalCapacityUsed"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["logicalCapacityUsed"]);
                            var logicalCapacityReserved = VsanProxyObjectHelper.GetGBFromBytes(
                                                        (diskCapacityhashTable[VsanUuid]["logicalCapacityReserved"]) == null ? 0 : (long)diskCapacityhashTable[VsanUuid]["logicalCapacityReserved"]);
                            // The object count is cast to int rather than long; a null entry gives
                            // 0.
                            int objectsCount = (diskCapacityhashTable[VsanUuid]["lsom_objects_count"]) == null ? 0 : (int)diskCapacityhashTable[VsanUuid]["lsom_objects_count"];
                            // Both the physical and the logical capacity must be nonzero before
                            // the four ratios below are computed. If either is zero, the fallback
                            // constructor further down still keeps the object count and the
                            // capacity percentages but sets the physical and logical fields to
                            // null.
                            if (DiskflashCapacityMB != 0 && (logicalCapacity != 0))
                            {
                                // Ratio of physDiskCapacityUsed to physDiskCapacity, expressed as
                                // a percentage.
                                var DiskflashConsumed = (DiskflashFreeMB / DiskflashCapacityMB) * multiply;
                                var DiskflashReservedPercentage = (DiskflashReservedMB / DiskflashCapacityMB) * multiply;
                                var logicalCapacityUsedPercentage = (logicalCapacityUsed / logicalCapacity) * multiply;
                                var logicalCapacityReservedPercentage = (logicalCapacityReserved / logicalCapacity) * multiply;
                                // The arguments are positional, so their order must match the
                                // VsanStoragePoolDiskImpl constructor: the object count, then the
                                // capacity triple, the physical triple and the logical triple.
                                vsanStoragePoolDiskInterop = new VsanStoragePoolDiskImpl(
                                                                    LocalVsanDisk,
                                                                    accessMode,
                                                                    mountFailedReason,
                                                                    mounted,
                                                                    encryption,
                                                                    encryptionKey,
                                                                    convertToVsanStoragePoolDiskType(DiskType ?? ""),
                                                                    CanonicalName,
                                                                    host,
                                                                    objectsCount,
                                                                    DiskCapacityMB,
                                                                    DiskConsumedPercentage,
                                                                    DiskReservedPercentage,
                                                                    DiskflashCapacityMB,
                                                                    DiskflashConsumed,
                                                                    DiskflashReservedPercentage,
                                                                    logicalCapacity,
                                                                    logicalCapacityUsedPercentage,
                                                                    logicalCapacityReservedPercentage);
                                vsanStoragePoolDisks.Add(vsanStoragePoolDiskInterop);
                                // Skips the fallback construction so that each disk is added only
                                // once.
                                continue;
                            }
                            // Fallback for a zero physical or logical capacity: the last six
                            // constructor arguments are null.
                            vsanStoragePoolDiskInterop = new VsanStoragePoolDiskImpl(
                                                            LocalVsanDisk,
                                                            accessMode,
                                                            mountFailedReason,
                                                            mounted,
                                                            encryption,
                                                            encryptionKey,
                                                            convertToVsanStoragePoolDiskType(DiskType ?? ""),
                                                            CanonicalName,
                                                            host,
                                                            objectsCount,
                                                            DiskCapacityMB,
                                                            DiskConsumedPercentage,
                                                            DiskReservedPercentage,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            null);
                            vsanStoragePoolDisks.Add(vsanStoragePoolDiskInterop);
                        }
                    }
                }
            }

            // Disks appear in pool order, and within each pool in disk order.
            return vsanStoragePoolDisks;
        }

        /// <summary>
        /// Maps the pool disk's type string to the enum. "singletier" in any letter case gives All;
        /// anything else, including the empty string that callers pass in place of null, gives
        /// ExcludeSingleTier. A null argument would make ToLower throw, which is why callers write
        /// DiskType ?? "".
        /// </summary>
        private VsanStoragePoolDiskType convertToVsanStoragePoolDiskType(string type)
        {
            // This initial value is overwritten on both branches.
            VsanStoragePoolDiskType vsanStoragePoolDiskType = VsanStoragePoolDiskType.All;
            if (type.ToLower() == "singletier")
            {
                vsanStoragePoolDiskType = VsanStoragePoolDiskType.All;
            }
            else
            {
                vsanStoragePoolDiskType = VsanStoragePoolDiskType.ExcludeSingleTier;
            }

            return vsanStoragePoolDiskType;
        }

        /// <summary>
        /// Builds the specs for a storage-pool disk query: one spec per canonical name, each with
        /// disk type "storagePool", or a single spec with no DiskName when the name array is null.
        /// An empty array gives an empty spec array, not the single unnamed spec.
        /// </summary>
        private VimVsanHostQueryVsanDisksSpec[] constructQueryVsanDiskSpec(string[] diskCanonicalNames, VsanStoragePoolDiskType? vsanStoragePoolDiskType)
        {
            if (diskCanonicalNames != null)
            {
                VimVsanHostQueryVsanDisksSpec[] queryVsanDisksSpecs = new VimVsanHostQueryVsanDisksSpec[diskCanonicalNames.Length];
                for (int i = 0; i < diskCanonicalNames.Length; i++)
                {
                    VimVsanHostQueryVsanDisksSpec queryVsanDisksSpec = new VimVsanHostQueryVsanDisksSpec();
                    queryVsanDisksSpec.DiskName = diskCanonicalNames[i];
                    queryVsanDisksSpec.VsanDiskType = "storagePool";
                    queryVsanDisksSpecs[i] = queryVsanDisksSpec;
                }

                return queryVsanDisksSpecs;
            }
            else
            {
                var queryVsanDiskSpec = new VimVsanHostQueryVsanDisksSpec();
                queryVsanDiskSpec.VsanDiskType = "storagePool";
                return new VimVsanHostQueryVsanDisksSpec[] { queryVsanDiskSpec };
            }
        }

        /// <summary>
        /// Wraps every host view from ViewUtils.GetAllHostViews in a lazily initialized
        /// VMHostInterop, loading only the config.vsanHostConfig and name properties. Returns null,
        /// not an empty array, when no host views come back.
        /// </summary>
        private VMHostInterop[] getAllHosts()
        {
            var properties = new[] { "config.vsanHostConfig", "name" };
            VMHostInterop[] vmhosts = null;
            var hostViewsInDC = EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils.GetAllHostViews(_client.StorageVimClient, _client.VIClient, properties);

            // Count() is evaluated here and again for the array size.
            if (hostViewsInDC != null && hostViewsInDC.Count() != 0)
            {
                vmhosts = new VMHostInterop[hostViewsInDC.Count()];
                // Index that fills the array in the order in which the views are enumerated.
                int i = 0;
                foreach (HostSystem hostView in hostViewsInDC)
                {
                    var vmHostInterop = GetLazyInitVMHostFromView(hostView);
                    vmhosts[i] = vmHostInterop;
                    i++;
                }
            }

            return vmhosts;
        }

        /// <summary>
        /// Collects vSAN Direct disks from each given host by querying its managed disks through
        /// _diskMgmtService, then narrows the combined list with filterWithCanonicalNames. A host
        /// whose query returns null contributes nothing. This method does not check whether vSAN is
        /// enabled on the hosts.
        /// </summary>
        public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(VMHostInterop[] vmhosts, string[] diskCanonicalNames)
        {
            // Runs before any host is queried, so an unsupported environment fails before this
            // method makes any service call.
            this.ValidateVsan70u1Support();
            List<VsanDirectDiskInterop> result = new List<VsanDirectDiskInterop>();

            for (int i = 0; i < vmhosts.Length; i++)
            {
                // Host Ids are converted to managed object references because
                // QueryVsanManagedDisks takes a reference.
                var moRefHost = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities.ConvertToMoRef(vmhosts[i].Id);
                var hostVsanManagedDisksInfo = _diskMgmtService.QueryVsanManagedDisks(moRefHost);
                if (hostVsanManagedDisksInfo != null)
                {
                    var vsanDirectDisk = convertToVsanDirectDisk(hostVsanManagedDisksInfo.VSANDirectDisks, vmhosts[i]);
                    result.AddRange(vsanDirectDisk);
                }
            }

            // Filtering runs once on the combined list, after every host has been queried.
            result = this.filterWithCanonicalNames(diskCanonicalNames, result);
            return result;
        }

        /// <summary>
        /// Turns each SCSI disk inside each vSAN Direct storage entry into a VsanDirectDiskImpl for
        /// the given host. Entries whose ScsiDisks array is null or empty add nothing.
        /// </summary>
        private List<VsanDirectDiskInterop> convertToVsanDirectDisk(VimVsanHostVsanDirectStorage[] directDisks, VMHost host)
        {
            var vsanDirectDisk = new List<VsanDirectDiskInterop>();
            if (null != directDisks && directDisks.Length > 0)
            {
                foreach (var disk in directDisks)
                {
                    var diskGroup = disk.ScsiDisks;
                    if (diskGroup != null && diskGroup.Length > 0)
                    {
                        foreach (var i in diskGroup)
                        {
                            // The used capacity is converted from its Value by GetGBFromBytes.
                            decimal? usedSpace = VsanProxyObjectHelper.GetGBFromBytes(i.UsedCapacity.Value);
                            string DevicePath = i.DevicePath;
                            bool? ssd = i.Ssd;
                            bool? LocalDisk = i.LocalDisk;
                            string ScsiDiskType = i.ScsiDiskType;
                            string Uuid = i.Uuid;
                            string[] OperationalState = i.OperationalState;
                            string CanonicalName = i.CanonicalName;
                            string Vendor = i.Vendor;
                            string Model = i.Model;
                            // ?. makes BlockSize null when Capacity is null; the MountInfo fields
                            // below likewise become null when MountInfo is null.
                            int? BlockSize = i.Capacity?.BlockSize;
                            string AccessMode = i.MountInfo?.AccessMode;
                            bool? Mounted = i.MountInfo?.Mounted;
                            string MountFailedReason = i.MountInfo?.MountFailedReason;
                            bool? Accessible = i.MountInfo?.Accessible;
                            string Path = i.MountInfo?.Path;
                            string InaccessibleReason = i.MountInfo?.InaccessibleReason;
                            // Each disk records the connection id of the client that fetched it.
                            string ConnectionId = this._client.VIClient.ConnectionId;
                            // The arguments are positional. Accessible, InaccessibleReason, Path
                            // and MountFailedReason are passed in that order, which differs from
                            // the order of the locals above, so any edit must follow the
                            // constructor's parameter order.
                            VsanDirectDiskImpl vsanCLi = new VsanDirectDiskImpl(
                                    host,
                                    usedSpace,
                                    DevicePath,
                                    ssd,
                                    LocalDisk,
                                    ScsiDiskType,
                                    Uuid,
                                    OperationalState,
                                    CanonicalName,
                                    Vendor,
                                    Model,
                                    BlockSize,
                                    AccessMode,
                                    Mounted,
                                    Accessible,
                                    InaccessibleReason,
                                    Path,
                                    MountFailedReason,
                                    ConnectionId);
                            vsanDirectDisk.Add(vsanCLi);
                        }
                    }
                }
            }

            return vsanDirectDisk;
        }

        /// <summary>
        /// Turns clusters into hosts and hands them to the host overload. When CommonUtil.IsEmpty
        /// reports no clusters, every cluster view from ViewUtils.GetAllClusterViews is used
        /// instead, so an empty argument means all clusters rather than none.
        /// </summary>
        public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(ClusterInterop[] clusters, string[] diskCanonicalNames)
        {
            // The host overload repeats this check, so on this path it runs twice.
            this.ValidateVsan70u1Support();
            List<VMHostInterop> vmhosts;
            if (CommonUtil.IsEmpty(clusters))
            {
                // Only configurationEx and name are loaded for the cluster views.
                var properties = new string[] { "configurationEx", "name" };
                var clusterViewsInDC = EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils.GetAllClusterViews(_client.StorageVimClient, _client.VIClient, properties);
                List<ClusterInterop> clusterList = new List<ClusterInterop>();
                // A null view collection leaves clusterList empty, so clusters becomes an empty
                // array.
                if (clusterViewsInDC != null)
                {

                    foreach (ClusterComputeResource cluster in clusterViewsInDC)
                    {
                        clusterList.Add(GetLazyInitClusterFromView(cluster));
                    }
                }
                clusters = clusterList.ToArray();
            }
            // getHostsFromCluster supplies the host list that is passed on to the host overload.
            vmhosts = getHostsFromCluster(clusters);
            return this.GetVsanDirectDisk(vmhosts.ToArray(), diskCanonicalNames);
        }

        /// <summary>
        /// Finds vSAN Direct disks by Id by fetching every direct disk on every host and then
        /// filtering on the Id property with FilterStream.
        /// </summary>
        public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDiskById(string[] id)
        {
            this.ValidateVsan70u1Support();
            // An empty id array returns an empty result without querying any host; a null array
            // makes Any throw ArgumentNullException.
            if (!id.Any())
            {
                return new List<VsanDirectDiskInterop>().AsEnumerable();
            }

            // Null is passed as the canonical-name list, so the Id filter below does the
            // narrowing.
            var vsandirectDiskStream = this.GetVsanDirectDisk(getAllHosts(), null);

            return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream<VsanDirectDiskInterop>(vsandirectDiskStream, "Id", new List<string>(id), true);
        }

        /// <summary>
        /// Builds disk groups from every vSAN-enabled host, either in the given clusters or, when
        /// none are given, in all host views that ViewUtils returns. Each disk mapping of a host
        /// becomes one VsanDiskGroupInterop, and the result is filtered by name when nameList has
        /// values.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroup(ClusterInterop[] clusters, string[] nameList)
        {
            var result = new List<VsanDiskGroupInterop>();
            List<ClusterInterop> clusterViews = new List<ClusterInterop>();
            if (clusters != null)
            {
                foreach (var clusterInterop in clusters)
                {
                    // Each cluster goes through ValidateClusterAndGetView before it is used to
                    // select hosts.
                    this.ValidateClusterAndGetView(clusterInterop);
                    clusterViews.Add(clusterInterop);
                }
            }
            var properties = new[] { "config.vsanHostConfig", "name" };
            // Only config.vsanHostConfig and name are loaded; the enabled check below and the lazy
            // VMHost read from these.
            IEnumerable<HostSystem> allHosts = CommonUtil.HasValue(clusterViews)
                    ? EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient, clusterViews.ConvertAll(p => EvteTo.VimAutomation.ViCore.Util10.MoHelper.ConvertToViNetMoRef(p.Id)).ToArray(), properties)
                    : EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils.GetAllHostViews(_client.StorageVimClient, _client.VIClient, properties);

            foreach (var hostView in allHosts)
            {
                // GetValueOrDefault treats a null Enabled flag as false, so such hosts are
                // skipped.
                if (hostView.Config.VsanHostConfig.Enabled.GetValueOrDefault())
                {
                    var vmHost = GetLazyInitVMHostFromView(hostView);
                    var diskMaps = GetDiskMapInfoFromHost(vmHost);
                    // A null result from GetDiskMapInfoFromHost adds no groups for this host.
                    if (diskMaps != null)
                    {
                        foreach (var diskMap in diskMaps)
                        {
                            // IsAllFlash and IsMounted come from the mapping info and are passed
                            // through to the disk group.
                            var vsanDiskGroup = ConvertMappingToVsanDiskGroup(vmHost, diskMap.Mapping, diskMap.IsAllFlash, diskMap.IsMounted);
                            result.Add(vsanDiskGroup);
                        }
                    }
                }
            }

            // Keeps a group when MatchAny matches its Name against nameList; without names every
            // group is returned.
            return CommonUtil.HasValue(nameList) ? Utilities.Where<VsanDiskGroupInterop>(result, diskGroup => EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(nameList, diskGroup.Name)) : result;
        }

        /// <summary>
        /// Finds disk groups by Id across all hosts, after dropping any id that contains wildcard
        /// characters.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupById(string[] id)
        {
            // A null array is rejected at once, before any host view is fetched.
            if (id == null) { throw new System.ArgumentNullException("id"); }
            // Uses PowerShell's WildcardPattern test: for ids {"a*", "b"} only "b" is kept.
            var nonWildcardIds = id.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));
            // If the array was empty or every id held a wildcard, no host is queried and an empty
            // result is returned.
            if (!nonWildcardIds.Any())
            {
                return new List<VsanDiskGroupInterop>().AsEnumerable();
            }

            // Null clusters and null names make GetVsanDiskGroup scan all hosts and keep every
            // group.
            var vsanDiskGroups = this.GetVsanDiskGroup(null, null);

            return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream<VsanDiskGroupInterop>(vsanDiskGroups, "Id", new List<string>(nonWildcardIds), true);
        }

        /// <summary>
        /// Builds disk groups for the given hosts only, keeping just the mappings that pass
        /// CanonicalNameFilter with the given names. One call fetches the host views for all host
        /// Ids, loading only config.vsanHostConfig, so that each host's vSAN enabled flag can be
        /// read.
        /// </summary>
        public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupByVMHost(VMHostInterop[] vmhosts, string[] canonicalName)
        {
            if (vmhosts == null) { throw new System.ArgumentNullException("vmhosts"); }
            var result = new List<VsanDiskGroupInterop>();
            var vmHostView = EvteTo.VimAutomation.Storage.Impl.V1.Utils.ViewUtils.GetHostViewsByHostIds(_client.StorageVimClient, _client.VIClient, vmhosts.Select(p => p.Id).ToList(), new[] { "config.vsanHostConfig" });

            foreach (var vmhost in vmhosts)
            {
                // Pairs a host with its view by comparing the view's MoRef text to the host Id;
                // First throws InvalidOperationException when no view matches.
                if (vmHostView.First(p => p.MoRef.ToString() == vmhost.Id).Config.VsanHostConfig.Enabled.GetValueOrDefault())
                {
                    // A null result from GetDiskMapInfoFromHost adds no groups for this host.
                    var diskMaps = GetDiskMapInfoFromHost(vmhost);
                    if (diskMaps != null)
                    {
                        foreach (var diskMap in diskMaps)
                        {
                            if (this.CanonicalNameFilter(canonicalName, diskMap.Mapping))
                            {
                                var vsanDiskGroup = ConvertMappingToVsanDiskGroup(vmhost, diskMap.Mapping, diskMap.IsAllFlash, diskMap.IsMounted);
                                result.Add(vsanDiskGroup);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Queries the disk mappings of one host. An InvalidOperationException is reported as a
        /// NotFound VimException through the core error service, and then null is returned if
        /// ProcessError returns. A FaultException is converted into an error and thrown.
        /// </summary>
        private VimVsanHostDiskMapInfoEx[] GetDiskMapInfoFromHost(VMHost vmHost)
        {
            try
            {
                return _diskMgmtService.QueryDiskMappings(Utilities.ConvertToMoRef(vmHost.Id));
            }
            catch (InvalidOperationException)
            {
                // The localized message is a format string that receives the host name.
                var errorMessage = Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound;
                VimException vimError = new VimException(
                                        "Storage_Impl_VsanServiceImpl_VMHostNotFound",
                                        EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotFound,
                                        string.Format(errorMessage, vmHost.Name),
                                        VimExceptionSeverity.Error,
                                        null,
                                        null,
                                        null,
                                        null);
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimError);
            }
            catch (System.ServiceModel.FaultException e)
            {
                // The conversion receives the host, an error id for the disk-group fetch and the
                // connection id.
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, vmHost, "Storage_Impl_VsanServiceImpl_ErrorFetchingDiskGroup", _client.VIClient.ConnectionId);
            }

            // Reached only after the InvalidOperationException handler; callers treat null as no
            // disk maps.
            return null;
        }
    }
}
