/*
 * Lists vSAN components by asking a connected host's internal system which objects sit on given
 * disks or match given object UUIDs, and builds an enter-maintenance-mode capacity report for a
 * host. For each vSAN-enabled cluster, GetVsanComponent turns its filters into UUID-keyed
 * dictionaries, GetObjectComponentMap picks a query from which of them are filled, and
 * GetComponentMapFromJson with GetChildComponent flattens the returned JSON into object UUID, then
 * disk UUID, then leaf component entries. GenerateVsanComponent joins those entries back to object
 * and disk instances. The three dictionaries are filled in place by both helpers, so disks fetched
 * by one are reused by the other. GetCapacityReportOfEMM runs GetVsanResourceCheck first and maps
 * its per-fault-domain figures to cluster member hosts.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using Newtonsoft.Json.Linq;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using System.Text.RegularExpressions;
using System.Linq;
using EvteTo.Vsan.Views;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using System.Collections;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// Builds component instances from the object-to-disk-to-component map, filling any empty
        /// lookup dictionary first; an object UUID missing from objectMap makes the indexer below
        /// throw KeyNotFoundException.
        /// </summary>
        private List<VsanComponentImpl> GenerateVsanComponent(Dictionary<string, Dictionary<string, List<JToken>>> componentMap,
            Dictionary<string, VsanDisk> diskMap, Dictionary<string, VsanStoragePoolDisk> vsanStoragePoolDiskMap, Dictionary<string, VsanObject> objectMap, Cluster cluster)
        {
            var componentList = new List<VsanComponentImpl>();
            // Resolve the objectUuid to its corresponding VsanObject based on VsanUuid and save into objectMap.
            if (objectMap == null || objectMap.Count == 0)
            {
                // Only the object UUIDs present in the component map are resolved, so objects
                // without components on the queried disks are never fetched.
                var vsanObjects = this.GetVsanObjectById(componentMap.Keys.ToArray());
                foreach (var vsanObj in vsanObjects)
                {
                    objectMap.Add(vsanObj.VsanUuid, vsanObj);
                }
            }

            //Get the disk and save into diskMap.
            if (diskMap == null || diskMap.Count == 0)
            {
                var diskGroupList = new List<VsanDiskGroup>();
                // An empty disk-group array is passed rather than null; disks returned here become
                // the join keys for the loop below.
                var vsanDisks = this.GetVsanDisk(null, diskGroupList.ToArray());

                foreach (VsanDisk vsanDisk in vsanDisks)
                {
                    var hostScsiDisk = (HostScsiDisk)vsanDisk.ExtensionData;
                    // Keyed by the disk's vSAN UUID, which is the same key the JSON leaves carry
                    // as diskUuid; a duplicate UUID makes Add throw ArgumentException.
                    diskMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, vsanDisk);
                }
            }

            //Get the vsanStoragePoolDisk
            if (vsanStoragePoolDiskMap == null || vsanStoragePoolDiskMap.Count == 0)
            {
                // Storage pool disks are fetched only on ESA clusters; otherwise the pool map
                // stays empty and the second branch in the loop never matches.
                var isVsanEsa = this.isVsanEsa(cluster);
                if (isVsanEsa)
                {
                    var vsanStoragePoolDisks = GetVsanStoragePoolDisk(new ClusterInterop[] { cluster as ClusterInterop }, null, null);

                    foreach (VsanStoragePoolDisk vsanStoragePoolDisk in vsanStoragePoolDisks)
                    {
                        var hostScsiDisk = (HostScsiDisk)vsanStoragePoolDisk.ExtensionData;
                        vsanStoragePoolDiskMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, vsanStoragePoolDisk);
                    }
                }
            }

            foreach (var objectComponent in componentMap)
            {
                VsanObject vsanObject = objectMap[objectComponent.Key];
                objectMap.TryGetValue(objectComponent.Key, out vsanObject);
                // Disk keys found in neither map produce no components, which is how components on
                // disks outside the caller's filter are dropped.
                foreach (var diskComponent in objectComponent.Value)
                {
                    VsanDisk vsanDisk = null;
                    // Components matched here carry the VsanDisk and no storage pool disk.
                    if (diskMap.TryGetValue(diskComponent.Key, out vsanDisk))
                    {
                        foreach (var component in diskComponent.Value)
                        {
                            var uuid = (string)component["componentUuid"];
                            var vsanComponentType = VsanProxyObjectHelper.GetVsanComponentTypeByString((string)component["type"]);
                            // componentState is read as an integer and cast straight to the enum,
                            // so its numbering must match the value the host reports.
                            var healthStatus = (VsanComponentStatus)(int)component["attributes"]["componentState"];
                            componentList.Add(new VsanComponentImpl(uuid, vsanObject, healthStatus, vsanComponentType, vsanDisk, null, cluster, this._client.VIClient.ConnectionId));
                        }
                    }

                    VsanStoragePoolDisk esaVsanVsanStoragePoolDisk = null;
                    // Checked independently of the previous branch, so a disk UUID present in both
                    // maps yields two entries per component; when only this map matches, vsanDisk
                    // is still null from the failed TryGetValue above.
                    if (vsanStoragePoolDiskMap.TryGetValue(diskComponent.Key, out esaVsanVsanStoragePoolDisk))
                    {
                        foreach (var component in diskComponent.Value)
                        {
                            var uuid = (string)component["componentUuid"];
                            var vsanComponentType = VsanProxyObjectHelper.GetVsanComponentTypeByString((string)component["type"]);
                            var healthStatus = (VsanComponentStatus)(int)component["attributes"]["componentState"];
                            componentList.Add(new VsanComponentImpl(uuid, vsanObject, healthStatus, vsanComponentType, vsanDisk, esaVsanVsanStoragePoolDisk, cluster, this._client.VIClient.ConnectionId));
                        }
                    }
                }
            }

            return componentList;
        }

        /// <summary>
        /// Walks one object's layout tree recursively and groups every Witness or Component leaf
        /// under its diskUuid; nodes of any other type are ignored along with their children.
        /// </summary>
        private void GetChildComponent(JObject component, Dictionary<string, List<JToken>> diskComponentMap)
        {
            // Unanchored, so any key containing text such as "child-0" counts as a child branch;
            // other keys of a container node, such as type, are skipped.
            var regex = new Regex(@"child-\d+");
            var type = (string)component["type"];

            // Container node types whose child-N members hold the nested layout.
            var componentArrayType = new string[] { "RAID_0", "RAID_1", "RAID_5", "RAID_6", "RAID_F", "Concatenation", "Configuration" };

            var componentType = new string[] { "Witness", "Component" };

            // A node with no type gives a null type string, which matches neither array, so
            // nothing is recorded for it.
            if (Array.Exists(componentArrayType, t => t.Equals(type)))
            {
                foreach (var child in component)
                {
                    if (regex.Matches(child.Key) != null && regex.Matches(child.Key).Count > 0)
                    {
                        // Example: a RAID_1 node with child-0 on disk A and child-1 on disk B ends
                        // as {A: [child-0], B: [child-1]}; nested RAID_0 branches are descended
                        // the same way.
                        GetChildComponent(JObject.FromObject(child.Value), diskComponentMap);
                    }
                }
            }
            else if (Array.Exists(componentType, t => t.Equals(type)))
            {
                // The first leaf seen for a disk creates that disk's list; later leaves on the
                // same disk are appended in tree order.
                if (diskComponentMap.TryGetValue((string)component["diskUuid"], out List<JToken> diskComponentList))
                {
                    diskComponentList.Add(component);
                }
                else
                {
                    diskComponentList = new List<JToken>();
                    diskComponentList.Add(component);
                    diskComponentMap.Add((string)component["diskUuid"], diskComponentList);
                }
            }
        }

        /// <summary>
        /// Returns an empty map when the JSON has no dom_objects.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<JToken>>> GetComponentMapFromJson(string jsonResult)
        {
            var componentMap = new Dictionary<string, Dictionary<string, List<JToken>>>();

            // An empty object or one without dom_objects yields an empty map, and downstream code
            // then builds no components.
            var rootJson = JObject.Parse(jsonResult);
            if (!rootJson.HasValues || rootJson["dom_objects"] == null)
            {
                return componentMap;
            }

            foreach (var component in (JObject)rootJson["dom_objects"])
            {
                var objUuid = component.Key;
                // The layout tree for each object is read from config.content; its root node is
                // normally a container such as RAID_1.
                var meta = component.Value["config"]["content"] as JObject;
                var diskComponentMap = new Dictionary<string, List<JToken>>();
                GetChildComponent(meta, diskComponentMap);

                // Keyed by object UUID, so a later query result is combined with this one only
                // through these keys.
                componentMap.Add(objUuid, diskComponentMap);
            }
            return componentMap;
        }

        /// <summary>
        /// Picks which host query to run from which filter dictionaries are filled and returns
        /// object UUID to disk UUID to component entries; it may fill the disk and storage pool
        /// dictionaries in place for the caller.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<JToken>>> GetObjectComponentMap(ClusterComputeResource clusterView, HostVsanInternalSystem hostInternalSystem,
            Dictionary<string, VsanDisk> disksUuidMap, Dictionary<string, VsanStoragePoolDisk> storagePoolDisksUuidMap, Dictionary<string, VsanObject> objectUuidMap)
        {
            Dictionary<string, Dictionary<string, List<JToken>>> componentMap = new Dictionary<string, Dictionary<string, List<JToken>>>();
            // Without an object filter, components are found through disks, fetching every vSAN
            // disk when no disk filter was given.
            if (objectUuidMap == null || objectUuidMap.Count == 0)
            {
                if (disksUuidMap == null || disksUuidMap.Count == 0)
                {
                    // Runs even when storage pool disks were given; if regular disks come back,
                    // the disk branch below is used instead of the pool filter.
                    var vsanDisks = this.GetVsanDisk(null, null);

                    foreach (VsanDisk vsanDisk in vsanDisks)
                    {
                        var hostScsiDisk = (HostScsiDisk)vsanDisk.ExtensionData;
                        disksUuidMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, vsanDisk);
                    }

                    //Get vsan storage pool disk
                    if (vsanDisks == null || vsanDisks.Count() == 0)
                    {
                        if (storagePoolDisksUuidMap == null || storagePoolDisksUuidMap.Count == 0)
                        {
                            var vsanCluster = GetLazyInitClusterFromView(clusterView);
                            var isVsanEsa = this.isVsanEsa(vsanCluster);
                            if (isVsanEsa)
                            {
                                var vsanStoragePoolDisks = GetVsanStoragePoolDisk(new ClusterInterop[] { vsanCluster }, null, null);

                                foreach (var vsanStoragePoolDisk in vsanStoragePoolDisks)
                                {
                                    var hostScsiDisk = (HostScsiDisk)vsanStoragePoolDisk.ExtensionData;
                                    storagePoolDisksUuidMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, (VsanStoragePoolDisk)vsanStoragePoolDisk);
                                }
                            }
                        }
                    }
                }

                // Regular disks take precedence; with neither disk kind available, the empty map
                // from the start is returned.
                if (disksUuidMap != null && disksUuidMap.Count != 0)
                {
                    var diskComponentResult = hostInternalSystem.QueryObjectsOnPhysicalVsanDisk(disksUuidMap.Keys.ToArray());
                    componentMap = GetComponentMapFromJson(diskComponentResult);
                }
                else if (storagePoolDisksUuidMap != null && storagePoolDisksUuidMap.Count != 0)
                {
                    var diskComponentResult = hostInternalSystem.QueryObjectsOnPhysicalVsanDisk(storagePoolDisksUuidMap.Keys.ToArray());
                    componentMap = GetComponentMapFromJson(diskComponentResult);
                }
            }
            else {
                if (disksUuidMap == null || disksUuidMap.Count == 0)
                {
                    // With only an object filter, the object query alone decides the result.
                    if (storagePoolDisksUuidMap == null || storagePoolDisksUuidMap.Count == 0)
                    {
                        var filterObjectComResult = hostInternalSystem.QueryVsanObjects(objectUuidMap.Keys.ToArray());
                        componentMap = GetComponentMapFromJson(filterObjectComResult);
                    }
                }
                
                if (disksUuidMap != null && disksUuidMap.Count != 0)
                {
                    var diskComponentResult = hostInternalSystem.QueryObjectsOnPhysicalVsanDisk(disksUuidMap.Keys.ToArray());
                    var diskComponent = GetComponentMapFromJson(diskComponentResult);

                    //Get Objects Component Map
                    var objectComponentResult = hostInternalSystem.QueryVsanObjects(objectUuidMap.Keys.ToArray());
                    var objectComponent = GetComponentMapFromJson(objectComponentResult);

                    // Keeps objects that have components on the filtered disks, but the values are
                    // the full object trees, so components on other disks are removed later by
                    // GenerateVsanComponent's map lookups. Example: disk query objects {X, Y},
                    // object query {Y, Z} gives {Y} with Y's full tree.
                    componentMap = diskComponent.Keys.Intersect(objectComponent.Keys).ToDictionary(t => t, t => objectComponent[t]);
                }
                
                // Runs after the disk branch, so when both disk filters are given this result
                // replaces the previous one.
                if (storagePoolDisksUuidMap != null && storagePoolDisksUuidMap.Count != 0)
                {
                    var diskComponentResult = hostInternalSystem.QueryObjectsOnPhysicalVsanDisk(storagePoolDisksUuidMap.Keys.ToArray());
                    var diskComponent = GetComponentMapFromJson(diskComponentResult);

                    //Get Objects Component Map
                    var objectComponentResult = hostInternalSystem.QueryVsanObjects(objectUuidMap.Keys.ToArray());
                    var objectComponent = GetComponentMapFromJson(objectComponentResult);

                    componentMap = diskComponent.Keys.Intersect(objectComponent.Keys).ToDictionary(t => t, t => objectComponent[t]);
                }
            }
            return componentMap;
        }

        /// <summary>
        /// Reads the cluster's vSAN configuration through the config service; a null VsanEsaEnabled
        /// counts as not ESA.
        /// </summary>
        private bool isVsanEsa(Cluster cluster) {
            var clusterMoref = Utilities.ConvertToMoRef(cluster.Id);

            var clusterVsanVsanVsanClusterConfigInfo = _clusterConfigService.VsanClusterGetConfig(clusterMoref);
            var isVsanEsaEnabled = clusterVsanVsanVsanClusterConfigInfo.VsanEsaEnabled;
            if (isVsanEsaEnabled != null && (bool)isVsanEsaEnabled)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns components of every vSAN-enabled cluster, narrowed by any combination of disk,
        /// storage pool disk and object filters; null or empty filters mean no narrowing.
        /// </summary>
        public IEnumerable<VsanComponentInterop> GetVsanComponent(VsanDisk[] vsanDisks, VsanStoragePoolDisk[] vsanStoragePoolDisks,  VsanObject[] vsanObjects)
        {
            var componentList = new List<VsanComponentImpl>();

            if (vsanStoragePoolDisks != null && vsanStoragePoolDisks.Length > 0)
            {
                // Pool disk filters need ESA API support, so this check runs before any cluster is
                // queried.
                ValidateVsanEsaApiSupport();
            }

            var connectedVsanClusters = GetAllVsanEnableClusterViews();

            foreach (var cluster in connectedVsanClusters)
            {
                var clusterView = cluster;
                // Only the first host in a connected state is used to run the queries for the
                // whole cluster; a cluster without one contributes no components.
                var view = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient,
                    _client.VIClient, new ManagedObjectReference[] { clusterView.MoRef }, new string[] { "config.vsanHostConfig", "runtime.connectionState" }).FirstOrDefault(h => h.Runtime.ConnectionState == HostSystemConnectionState.connected);//get clusterView Member

                if (view != null)
                {
                    var hostInternalSystem = GetHostVsanInternalSystem(view);

                    // Rebuilt for every cluster because the helpers below add fetched disks and
                    // objects into these dictionaries.
                    var disksUuidMap = new Dictionary<string, VsanDisk>();
                    if (vsanDisks != null)
                    {
                        foreach (var disk in vsanDisks)
                        {
                            var hostScsiDisk = (HostScsiDisk)disk.ExtensionData;
                            // Duplicate disks in the filter share a vSAN UUID and make Add throw
                            // ArgumentException.
                            disksUuidMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, disk);
                        }
                    }

                    var storagePoolDisksUuidMap = new Dictionary<string, VsanStoragePoolDisk>();
                    if (vsanStoragePoolDisks != null)
                    {
                        foreach (var disk in vsanStoragePoolDisks)
                        {
                            var hostScsiDisk = (HostScsiDisk)disk.ExtensionData;
                            storagePoolDisksUuidMap.Add(hostScsiDisk.VsanDiskInfo.VsanUuid, disk);
                        }
                    }

                    //Create map of objectUuidMap to object.
                    var objectUuidMap = new Dictionary<string, VsanObject>();
                    if (vsanObjects != null)
                    {
                        foreach (var vsanObject in vsanObjects)
                        {
                            objectUuidMap.Add(vsanObject.VsanUuid, vsanObject);
                        }
                    }

                    // The same dictionaries go to GenerateVsanComponent, so disks fetched here are
                    // reused and not fetched again.
                    var componentMap = GetObjectComponentMap(clusterView, hostInternalSystem, disksUuidMap, storagePoolDisksUuidMap, objectUuidMap);

                    // Get the componentMap and associate to corresponding vsanObject and vsanDisk and then get the results.
                    componentList.AddRange(GenerateVsanComponent(componentMap, disksUuidMap, storagePoolDisksUuidMap, objectUuidMap, GetLazyInitClusterFromView(clusterView)));
                }
            }
            return componentList;
        }

        /// <summary>
        /// Finds components by exact id; ids containing wildcard characters are dropped rather than
        /// matched.
        /// </summary>
        public IEnumerable<VsanComponentInterop> GetVsanComponentById(string[] ids)
        {
            if (ids == null)
                throw new ArgumentNullException("ids");

            var wildCardFreeIds = ids.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));

            // Example: {"abc", "a*"} keeps only "abc"; {"a*"} alone returns an empty list without
            // querying any cluster.
            if (!wildCardFreeIds.Any()) // i.e. no ids where given or all consist of wildcards.
            {
                return new List<VsanComponentInterop>().AsEnumerable();
            }

            // All components of all clusters are fetched first and then filtered by their Id
            // property.
            return EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(GetVsanComponent(null, null, null), "Id", new List<string>(wildCardFreeIds), true);
        }

        /// <summary>
        /// Validates the host and its cluster, runs the vSAN resource check for entering
        /// maintenance mode with the given evacuation mode, waits for it and returns the stored
        /// check status.
        /// </summary>
        private VsanResourceCheckStatus GetVsanResourceCheck(VMHost vmHost, string evacuationMode)
        {
            // The resource check API needs vSAN 6.7U3 or later; older endpoints fail before any
            // host data is read.
            if (!_client.VsanViewService.IsVsanApiVersionSupported("vSAN 6.7U3"))
            {
                throw new ViError("Storage_Impl_VsanServiceImpl_FeatureNotSupported", ErrorCategory.InvalidOperation,
                        string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "vSAN Enter Maintanence Mode Report", "vSAN 6.7U3"), VimExceptionSeverity.Error, null,
                        null, null, _client.VIClient.ConnectionId);
            }
            //Host to cluster 
            var cluster = vmHost.Parent as Cluster;
            
            // A host whose parent is not a cluster, such as a standalone host, cannot be checked.
            if (cluster == null)
            {
                var message = Strings.Storage_Impl_VsanServiceImpl_HostNotInVsanCluster;
                throw new VimException("Storage_Impl_VsanServiceImpl_HostNotInVsanCluster",
                    ErrorCategory.InvalidArgument,
                    string.Format(message, vmHost),
                    VimExceptionSeverity.Error);
            }

            // A null VsanEnabled is not equal to true, so it is rejected the same way as false.
            if (cluster.VsanEnabled != true)
            {
                throw new VimException("Storage_Impl_VsanServiceImpl_VsanNotEnabled",
                    ErrorCategory.InvalidArgument,
                    string.Format(Strings.Storage_Impl_VsanServiceImpl_ClusterConfigVsanNotEnabled, cluster.Name),
                    VimExceptionSeverity.Error);
            }

            var vsanMode = new VsanHostDecommissionMode()
            {
                ObjectAction = evacuationMode
            };

            var spec = new HostMaintenanceSpec()
            {
                VsanMode = vsanMode
            };

            // The host is identified by its vSAN node UUID, which is also the key the report later
            // uses to find hosts by fault domain.
            var resourceCheckSpec = new VsanResourceCheckSpec()
            {
                MaintenanceSpec = spec,
                Entities = new string[] { ((HostSystem)vmHost.ExtensionData).Config.VsanHostConfig.ClusterInfo.NodeUuid },
                Operation = "EnterMaintenanceMode"
            };
            var moref = ((ClusterComputeResource)cluster.ExtensionData).MoRef;
            // perform check (pre check)
            try
            {
                //Task result
                var status = _vsanResourceCheckSystem.VsanPerformResourceCheck(resourceCheckSpec, moref);
                // A task that does not complete successfully becomes a ViError carrying the task's
                // error message; that ViError is not a FaultException, so the catch below passes
                // it through.
                if (!WaitForTask(status, out string errMsg, cluster))
                {
                    throw new ViError("Storage_Impl_VsanServiceImpl_ErrorCheckVsanPerformResource", ErrorCategory.InvalidOperation,
                        errMsg, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
                }
            }
            catch (FaultException ex)
            {
                // Only SOAP faults from starting the check are converted here, with the cluster
                // attached for context.
                throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, cluster, "Storage_Impl_VsanServiceImpl_ErrorVsanPerformResourceCheck", _client.VIClient.ConnectionId);
            }

            // The results are fetched by a second call using the same spec and cluster reference,
            // so the check task must have finished first.
            return _vsanResourceCheckSystem.VsanGetResourceCheckStatus(resourceCheckSpec, moref);
        }

        /// <summary>
        /// Turns the resource check status into a report with per-host capacity figures in GB;
        /// returns null when no status comes back.
        /// </summary>
        public VsanEnterMaintenanceModeReportInterop GetCapacityReportOfEMM(VMHost vmhost, string evacuationMode)
        {
            var status = GetVsanResourceCheck(vmhost, evacuationMode);
            VsanEnterMaintenanceModeCapacityReportImpl report = null;
            if (status != null)
            {
                var hostResourceCheckResult = new List<VsanHostResourceCheckResultImpl>();
                var cluster = vmhost.Parent as ClusterInterop;
                var properties = new string[]
                {
                    "config.vsanHostConfig",
                    "name",
                };

                //vSAN cluster is checked to not be null, hence defaulting for the enumerable to non-null object as this will never be evaluated to null.
                var clusterMember = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient, new ManagedObjectReference[] { ((ClusterComputeResource)cluster.ExtensionData).MoRef } , properties);
                // Maps every cluster member's vSAN node UUID to its host view so fault domain
                // entries can be matched to hosts.
                Dictionary<string, HostSystem> map = new Dictionary<string, HostSystem>();
                foreach (var host in clusterMember)
                {
                    map.Add(host.Config.VsanHostConfig.ClusterInfo.NodeUuid, host);
                }

                foreach (var detail in status.Result.FaultDomains)                    
                {
                    // Uses the indexer, so a fault domain UUID with no matching cluster member
                    // throws KeyNotFoundException.
                    HostSystem vmHost = map[detail.Uuid];
                    var hostInterop = GetLazyInitVMHostFromView(vmHost);
                    // Capacities arrive in bytes and are converted to GB; current and
                    // post-operation values are both kept so the report shows the effect of
                    // evacuation.
                    hostResourceCheckResult.Add(new VsanHostResourceCheckResultImpl(VsanProxyObjectHelper.GetGBFromBytes(detail.Capacity)
                        , VsanProxyObjectHelper.GetGBFromBytes(detail.UsedCapacity)
                        , VsanProxyObjectHelper.GetGBFromBytes(detail.PostOperationCapacity)
                        , VsanProxyObjectHelper.GetGBFromBytes(detail.PostOperationUsedCapacity)
                        , detail.Components, detail.MaxComponents, hostInterop ));
                }

                var result = hostResourceCheckResult.ToArray();

                // The overall check status is carried alongside the per-host results, the
                // requested host and the evacuation mode.
                report = new VsanEnterMaintenanceModeCapacityReportImpl(result, vmhost, evacuationMode, status.Result.Status);
            }
            return report;
        }
    }
}
