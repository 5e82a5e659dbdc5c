/*
 * Works out vSAN evacuation plan figures and discovers vSAN objects in a cluster. Object UUIDs are
 * gathered from the file layouts of VMs and from the disks of a connected host, and the sets are
 * narrowed in order: VMs, then disks, then storage pool disks. Object information and identities
 * are fetched through _vsanObjectSystem. Server faults are turned into ViError and passed to the
 * core error service. Each information record then becomes a VsanObjectImpl tied to a lazy cluster
 * object built from the cluster view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;
using Convert = System.Convert;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Contains the implementation of the VsanService class. 
   /// </summary>
   internal partial class VsanServiceImpl : VsanService
   {
      #region Private methods
      /// <summary>
      /// Builds the evacuation plan from the what-if detail. Byte counts are converted to GB by
      /// dividing by 1073741824 (2^30). The two minimum figures start at the datastore totals and
      /// are reduced only when the detail reports success.
      /// </summary>
      private VsanEvacuationPlanImpl GetMigrationResultImplObject(VIObjectCore vsanObject, Datastore vsanDatastore, List<VsanDisk> vsanDisks, List<VsanStoragePoolDisk> vsanStoragePoolDisks, VsanDataMigrationMode dataMigrationeMode, VsanWhatIfEvacDetail evacuationDetail)
      {
         decimal? bytesToEvacuateGB = null;
         decimal? extraSpaceNeededGB  = null;
         // The long division runs before the cast to decimal, so only whole GB are kept. For
         // example, 5,905,580,032 bytes gives 5, not 5.5.
         decimal? capacityMin = (decimal)(vsanDatastore.Summary.Capacity / 1073741824L);
         decimal? spaceAvailableMin = (decimal)(vsanDatastore.Summary.FreeSpace / 1073741824L);
         bool? failedDueToInaccessibleObjects = evacuationDetail.FailedDueToInaccessibleObjects;

         // Here the cast to decimal comes first, so fractions are kept. A BytesToSync of
         // 1,610,612,736 gives 1.5 GB. A null value leaves the GB figure null.
         if (evacuationDetail.BytesToSync != null)
         {
            bytesToEvacuateGB = (decimal)(evacuationDetail.BytesToSync.Value) / 1073741824L;
         }

         if (evacuationDetail.ExtraSpaceNeeded != null)
         {
            extraSpaceNeededGB = (decimal)(evacuationDetail.ExtraSpaceNeeded.Value) / 1073741824L;
         }

         // For computing Disk evacuation, calculation is available only when API returns success as true
         if (evacuationDetail.Success.GetValueOrDefault())
         {
            // Calculate capacity
            if(vsanDisks.Count != 0)
            {
               // Capacity min = datastore capacity - capacity of all disks
               capacityMin -= vsanDisks.Sum(item => item.CapacityGB);
               // Space Available Min = space available - (space of all disks * free percentage of all disks) / 100
               spaceAvailableMin -= vsanDisks.Sum(item => item.CapacityGB * ((100 - item.UsedPercent)/100));

               // Space Available Min = space available - bytes to evacuate
               if (bytesToEvacuateGB != null)
               {
                  // When vsanDisks is not empty, the storage pool branch below is skipped, so that
                  // list is never used. For example, a datastore of 1000 GB with disks of 100 and
                  // 200 GB gives a capacityMin of 700.
                  spaceAvailableMin -= bytesToEvacuateGB;
               }
            }
            // Calculate capacity
            else if (vsanStoragePoolDisks.Count != 0)
            {
               // Reached only when there are no vsanDisks. Capacity is reduced by each pool disk's
               // ScsiLun capacity.
               capacityMin -= vsanStoragePoolDisks.Sum(item => item.ScsiLun.CapacityGB);
               foreach (VsanStoragePoolDisk vsanStoragePoolDisk in vsanStoragePoolDisks)
               {
                  // Looks up the disk's row by its vSAN UUID in its host's capacity table and
                  // reads the "capacityUsed" bytes, then converts them to GB. The lookup runs once
                  // for each disk. It casts ExtensionData to HostScsiDisk and the host to
                  // VMHostInterop.
                  decimal usedSpaceInGB = (decimal)VsanProxyObjectHelper.GetGBFromBytes((long)GetDiskCapacityHashtable((VMHostInterop)vsanStoragePoolDisk.ScsiLun.VMHost)[
                                                 ((HostScsiDisk)vsanStoragePoolDisk.ExtensionData).VsanDiskInfo.VsanUuid]["capacityUsed"]);
                  // This branch subtracts used space. The vsanDisks branch subtracts each disk's
                  // unused share instead.
                  spaceAvailableMin -= usedSpaceInGB;
               }

               // Space Available Min = space available - bytes to evacuate
               if (bytesToEvacuateGB != null)
               {
                  spaceAvailableMin -= bytesToEvacuateGB;
               }
            }
         }

         // If Success is false or null, capacityMin and spaceAvailableMin still hold the whole-GB
         // datastore capacity and free space.
         return new VsanEvacuationPlanImpl(vsanObject, dataMigrationeMode, bytesToEvacuateGB, extraSpaceNeededGB, failedDueToInaccessibleObjects,
            evacuationDetail.InaccessibleObjects, evacuationDetail.IncompliantObjects, evacuationDetail.Success, capacityMin, spaceAvailableMin);
      }

      /// <summary>
      /// This method gets the VSAN identity and health info for the given VSAN objects.
      /// </summary>
      VsanObjectIdentityAndHealth GetVsanObjectIdentities(ManagedObjectReference clusterMoRef, String[] objectUuids, String[] objectTypes)
      {
         // The query asks for health as well (the true argument), but the callers only read
         // Uuid, Type and Vm of each identity.
         try
         {
            // Passes the cluster, the UUIDs and the types straight to the object system and
            // returns its answer unchanged.
            VsanObjectIdentityAndHealth vsanObjectIdentityHealth = _vsanObjectSystem.VsanQueryObjectIdentities(clusterMoRef, objectUuids, objectTypes, null, true, null);
            return vsanObjectIdentityHealth;
         }
         catch (FaultException ex)
         {
            // The fault becomes a ViError with the message key and connection id, and is handed to
            // the error service. If ProcessError returns, control falls through to the null
            // return.
            ViError viError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, null,
               "Storage_Impl_VsanServiceImpl_ErrorGetVsanObject", _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
         }

         return null;
      }

      /// <summary>
      /// Returns null, not an empty list, when there are no VMs or no cluster id. It returns an
      /// empty list when no VM belongs to the cluster. clusterUid must be in the same form as the
      /// Uid of a host's parent, as built in GetMergedObjectUuids.
      /// </summary>
      private List<String> GetObjectUuidFromVMs(string clusterUid, VirtualMachineInterop[] vms)
      {
         List<string> objUuidInVMs = new List<string>();
         if (vms == null || vms.Length == 0 || clusterUid == null)
         {
            return null;
         }

         foreach (VirtualMachineInterop vm in vms)
         {
            // A VM counts only when the parent of its host has the given Uid. Any other VM is
            // skipped.
            if (((EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine)vm).VMHost.Parent.Uid == clusterUid)
            {
               EvteTo.Vim.VirtualMachine vmView = (vm.ExtensionData as EvteTo.Vim.VirtualMachine);
               // Each file in the VM's extended layout that has a BackingObjectId adds that id.
               // The ids are not deduplicated.
               foreach (VirtualMachineFileLayoutExFileInfo fileInfo in vmView.LayoutEx.File)
               {
                  if (fileInfo.BackingObjectId != null)
                  {
                     objUuidInVMs.Add(fileInfo.BackingObjectId);
                  }
               }
            }
         }
         return objUuidInVMs;
      }

      /// <summary>
      /// Asks one host for the objects on the given disks' vSAN UUIDs and returns their object
      /// UUIDs.
      /// </summary>
      private List<String> GetObjectUuidFromDisks(ClusterComputeResource clusterView, VsanDisk[] disks)
      {
         // query all objects on the specified physical disk
         List<string> objUuidInDisk = new List<string>();
         EvteTo.Vim.ManagedObjectReference clusterManagedObjectReference = new EvteTo.Vim.ManagedObjectReference()
         {
            Type = clusterView.MoRef.Type,
            Value = clusterView.MoRef.Value
         };

         // Fetches only the vSAN config and connection state of the cluster's hosts, and takes the
         // first host that is connected.
         var hostView = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient,
            new[] { clusterManagedObjectReference }, new[]
            {
               "config.vsanHostConfig", 
               "runtime.connectionState"
            }, null)
            .FirstOrDefault(h => h.Runtime.ConnectionState == HostSystemConnectionState.connected);
         // With no connected host the query cannot run, so null is returned.
         if (hostView == null)
         {
            return null;
         }

         List<String> disksUuid = new List<string>();
         foreach (VsanDisk disk in disks)
         {
            // Cache disks are left out. A null IsCacheDisk counts as false, so that disk is
            // queried.
            if (!disk.IsCacheDisk.GetValueOrDefault())
            {
               var vsanDiskInfo = ((HostScsiDisk)disk.ExtensionData).VsanDiskInfo;
               disksUuid.Add(vsanDiskInfo.VsanUuid);
            }
         }
         // The host returns a JSON string. For each entry under "dom_objects", the UUID is read
         // from the config section of the entry's first child.
         var objQueryResult = JObject.Parse(GetHostVsanInternalSystem(hostView).QueryObjectsOnPhysicalVsanDisk(disksUuid.ToArray()));

         // Returns null when the JSON is empty or has no "dom_objects" key.
         if (!objQueryResult.HasValues || (objQueryResult["dom_objects"] == null))
         {
            return null;
         }

         foreach (var domObject in objQueryResult["dom_objects"])
         {
            // retrieve first value according to json data type list to get uuid in config section
            string objUuid = (string)domObject.Children().First()["config"]["uuid"];
            objUuidInDisk.Add(objUuid);
         }

         return objUuidInDisk;
      }

      /// <summary>
      /// Does the same as GetObjectUuidFromDisks, but for storage pool disks. Here there is no
      /// cache-disk check, so every disk's vSAN UUID is queried.
      /// </summary>
      private List<String> GetObjectUuidFromStoragePoolDisks(ClusterComputeResource clusterView, VsanStoragePoolDisk[] disks)
      {
         // query all objects on the specified physical disk
         List<string> objUuidInDisk = new List<string>();
         EvteTo.Vim.ManagedObjectReference clusterManagedObjectReference = new EvteTo.Vim.ManagedObjectReference()
         {
            Type = clusterView.MoRef.Type,
            Value = clusterView.MoRef.Value
         };

         var hostView = ViewUtils.GetHostViewsByClusterIds(_client.StorageVimClient, _client.VIClient,
            new[] { clusterManagedObjectReference }, new[]
            {
               "config.vsanHostConfig",
               "runtime.connectionState"
            }, null)
            .FirstOrDefault(h => h.Runtime.ConnectionState == HostSystemConnectionState.connected);
         if (hostView == null)
         {
            return null;
         }

         List<String> disksUuid = new List<string>();
         foreach (VsanStoragePoolDisk disk in disks)
         {
            {
               var vsanDiskInfo = ((HostScsiDisk)disk.ExtensionData).VsanDiskInfo;
               disksUuid.Add(vsanDiskInfo.VsanUuid);
            }
         }
         var objQueryResult = JObject.Parse(GetHostVsanInternalSystem(hostView).QueryObjectsOnPhysicalVsanDisk(disksUuid.ToArray()));

         if (!objQueryResult.HasValues || (objQueryResult["dom_objects"] == null))
         {
            return null;
         }

         foreach (var domObject in objQueryResult["dom_objects"])
         {
            // retrieve first value according to json data type list to get uuid in config section
            string objUuid = (string)domObject.Children().First()["config"]["uuid"];
            objUuidInDisk.Add(objUuid);
         }

         return objUuidInDisk;
      }

      /// <summary>
      /// Both paths keep only clusters whose vSAN config is enabled, and request just
      /// configurationEx and name.
      /// </summary>
      private IEnumerable<ClusterComputeResource> GetAllVsanEnableClusterViews(ClusterInterop[] clusters = null)
      {
         // An empty array is treated like null, so every cluster in the inventory is used.
         if (clusters != null && clusters.Length != 0)
         {
             return ViewUtils.GetClusterViewsById(_client.StorageVimClient,
                _client.VIClient, clusters.Select(s => s.Id).ToList(),
                new[]
                {
                   "configurationEx",
                   "name"
                },
                c => ((ClusterConfigInfoEx)c.ConfigurationEx).VsanConfigInfo.Enabled == true);
         }
         return ViewUtils.GetAllClusterViews(_client.StorageVimClient, _client.VIClient,
             new[]
             {
                "configurationEx",
                "name"
             },
             c => ((ClusterConfigInfoEx)c.ConfigurationEx).VsanConfigInfo.Enabled == true);
      }

      /// <summary>
      /// Built only from the view's MoRef string id and its name.
      /// </summary>
      private ClusterInterop GetLazyInitClusterFromView(ClusterComputeResource clusterView)
      {
         return _client.VIClient.InventoryService.CreateLazyCluster(
            clusterView.MoRef.ConvertToStringId(), clusterView.Name);
      }

      /// <summary>
      /// Built only from the view's MoRef string id and its name.
      /// </summary>
      private VMHostInterop GetLazyInitVMHostFromView(HostSystem hostView)
      {
         return _client.VIClient.InventoryService.CreateLazyVMHost(
            hostView.MoRef.ConvertToStringId(), hostView.Name);
      }

      /// <summary>
      /// Narrows the object UUIDs by each given filter in turn. For example, VMs give {a,b,c} and
      /// disks give {b,c,d}, which leaves {b,c}. Pool disks of {c,e} then leave {c}. A filter that
      /// yields null or nothing is ignored. If the list so far is empty, the next filter's list is
      /// taken whole.
      /// </summary>
      private List<string> GetMergedObjectUuids(ClusterComputeResource clusterView, VirtualMachineInterop[] vms,
         VsanDiskInterop[] disks, VsanStoragePoolDiskInterop[] vsanStoragePoolDisks)
      {
         List<string> mergedUuids = new List<string>();
         List<string> objUuidInVMs = null;
         List<string> objUuidInDisk = null;
         List<string> objUuidInStoragePoolDisk = null;
         try
         {
            if (vms != null && vms.Length != 0)
            {
               // The cluster id is built in distinguished-name form under the connection, so that
               // it can be matched against the Uid of a VM host's parent.
               var clusterConnectionId = DistinguishedName.AppendRdn(_client.VIClient.ConnectionId, "Cluster",
                  clusterView.MoRef.ConvertToStringId());

               objUuidInVMs = GetObjectUuidFromVMs(clusterConnectionId, vms);

               if (objUuidInVMs != null && objUuidInVMs.Count > 0)
               {
                  mergedUuids.AddRange(objUuidInVMs);
               }
            }

            if (disks != null && disks.Length != 0)
            {
               objUuidInDisk = GetObjectUuidFromDisks(clusterView, disks);

               if (objUuidInDisk != null && objUuidInDisk.Count > 0)
               {
                  if (mergedUuids.Count > 0)
                  {
                     mergedUuids.RemoveAll(item => !objUuidInDisk.Contains(item));
                  }
                  else
                  {
                     mergedUuids.AddRange(objUuidInDisk);
                  }
               }
            }

            if (vsanStoragePoolDisks != null && vsanStoragePoolDisks.Length != 0)
            {
               // Runs before any storage pool disk query, so an unsupported server stops the work
               // here.
               ValidateVsanEsaApiSupport();
               objUuidInStoragePoolDisk = GetObjectUuidFromStoragePoolDisks(clusterView, vsanStoragePoolDisks);

               if (objUuidInStoragePoolDisk != null && objUuidInStoragePoolDisk.Count > 0)
               {
                  if (mergedUuids.Count > 0)
                  {
                     mergedUuids.RemoveAll(item => !objUuidInStoragePoolDisk.Contains(item));
                  }
                  else
                  {
                     mergedUuids.AddRange(objUuidInStoragePoolDisk);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception is converted and passed on. If ProcessError returns, the UUIDs
            // gathered so far are returned.
            ViError viError =
               _client.VIClient.ErrorService.ConvertRawServerException(
                  "Storage_Impl_VsanServiceImpl_ErrorGetVsanObject", ex);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
         }

         return mergedUuids;
      }
      #endregion Private methods

      #region Obtain details of all or specific Virtual SAN Objects

      #region GetVsanObject
      /// <summary>
      /// This method is used to obtain VsanObject details when user can provide VM, Cluster, Disk, StoragePool Disk.
      /// This method uses VsanObjectSystem.VosQueryVsanObjectInformation api.
      /// </summary>
      public IEnumerable<VsanObjectInterop> GetVsanObject(ClusterInterop[] clusters, VirtualMachineInterop[] vms,
         VsanDiskInterop[] disks, VsanStoragePoolDiskInterop[] vsanStoragePooldisks, VsanObjectType[] types)
      {
         // The overload in VsanServiceImpl.27 does this work in full: with no VM or disk filter it lists every object.
         return GetVsanObject(clusters, types, vms, disks, vsanStoragePooldisks);
      }
      #endregion

      #region GetVsanObjectInformationUtil
      /// <summary>
      /// Queries object information for the cluster. It returns null if a fault is caught and the
      /// error service returns.
      /// </summary>
      private VsanObjectInformation[] GetVsanObjectInformationUtil(ManagedObjectReference clusterMoRef, string[] uuid)
      {
         VsanObjectInformation[] vsanObjectInformation = null;
         try
         {
            VsanObjectQuerySpec[] vsanObjectQuerySpec = null;
            // A null uuid array sends a null spec array to the query.
            if (uuid != null)
            {
               // Creates one query spec for each UUID, in the same order as the array.
               vsanObjectQuerySpec = Array.ConvertAll<string, VsanObjectQuerySpec>(uuid, p => new VsanObjectQuerySpec { Uuid = p });
            }

            vsanObjectInformation = _vsanObjectSystem.VosQueryVsanObjectInformation(clusterMoRef, vsanObjectQuerySpec);

         }
         catch (FaultException ex)
         {
            ViError viError = VsanProxyObjectHelper.ConvertFaultExceptionToViError(ex, null,
               "Storage_Impl_VsanServiceImpl_ErrorGetVsanObject", _client.VIClient.ConnectionId);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
         }

         return vsanObjectInformation;
      }
      #endregion

      #region VsanObjectDiscoveryUtil
      /// <summary>
      /// Turns one information record into a VsanObjectImpl. Each map is optional, and a missing
      /// map or key leaves its fields null.
      /// </summary>
      private VsanObjectImpl GenerateVsanObject(ClusterComputeResource clusterView, IDictionary<string, string> objectUuidToTypeMap, 
         IDictionary<string, List<VirtualMachineInterop>> objectUuidToVMMap, VsanObjectInformation objectInfo)
      {
         DateTime? checkTime = null;
         string compliance = null;
         string vimPolicyId = null;
         string vmId = null;
         VirtualMachineInterop vmInterop = null;
         List<VirtualMachineInterop> vmInterops = null;
         VirtualMachineInterop[] vmInteropsArray = null;
         SpbmStoragePolicy spbmStoragePolicy = null;

         // The compliance time, the status and a policy from SpbmProfileUuid are set only when a
         // compliance result is present.
         if (objectInfo.SpbmComplianceResult != null)
         {
            checkTime = objectInfo.SpbmComplianceResult.CheckTime;
            compliance = objectInfo.SpbmComplianceResult.ComplianceStatus;
            spbmStoragePolicy = new SpbmStoragePolicyImpl(objectInfo.SpbmProfileUuid, _client.VIClient.ConnectionId);
         }

         if (objectUuidToTypeMap != null)
         {
            objectUuidToTypeMap.TryGetValue(objectInfo.VsanObjectUuid, out vmId);
         }

         if (objectUuidToVMMap != null)
         {
            objectUuidToVMMap.TryGetValue(objectInfo.VsanObjectUuid, out vmInterops);
            if (vmInterops != null && vmInterops.Count() > 0)
            {
               // The first VM in the list becomes the object's main VM. The full list is passed as
               // an array as well.
               vmInterop = vmInterops[0];
               vmInteropsArray = vmInterops.ToArray();
            }
         }

         return new VsanObjectImpl(objectInfo.VsanObjectUuid, checkTime, compliance, spbmStoragePolicy, objectInfo.VsanHealth,
             _client.VIClient.ConnectionId, vmInterop, VsanProxyObjectHelper.GetVsanObjectTypeFromString(vmId),
             GetLazyInitClusterFromView(clusterView), vmInteropsArray);
      }
      #endregion
      #endregion Obtain details of all or specific Virtual SAN Objects
   }
}
