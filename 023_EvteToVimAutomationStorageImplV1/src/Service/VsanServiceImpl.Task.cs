using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using Newtonsoft.Json.Linq;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// This class implements cluster diskformat upgrade API.
   /// </summary>
   internal partial class VsanServiceImpl
   {
      /// <summary>
      /// Updates the VSAN disk format version for all hosts in the cluster.
      /// </summary>
      /// <param name="cluster"> Cluster to update</param>
      /// <param name="allowReducedRedundancy"> True if allowing reduced redundancy</param>
      /// <param name="spaceEfficiencyEnabled"> True if enabled space efficiency </param>
      /// <param name="encryptionEnabled"> True if enable encryption </param>
      /// <param name="keyProvider"> keyProvider withKmsProviderId</param>
      /// <param name="eraseDiskbeforeUse"> True if need to erase the disk before use</param>
      /// <returns> Tasks representing the updating VSAN disk format task. </returns>
      public TaskInterop UpdateVsanDiskFormatVersion(ViCore.Types.V1.Inventory.Cluster cluster,
         bool? allowReducedRedundancy, bool? spaceEfficiencyEnabled, bool? encryptionEnabled, ViCore.Types.V1.Security.KeyProvider keyProvider,
         bool? eraseDiskbeforeUse, bool? skipHostRemediation)
      {
         // The cluster is validated before any spec is built, and only the view's MoRef is passed
         // on.
         ManagedObjectReference clusterMoRef = ValidateClusterAndGetView(cluster).MoRef;

         EvteTo.Vsan.Views.VsanDataEfficiencyConfig dataEfficiencyConfig = null;
         // A null or false value leaves data efficiency out of the spec; when enabled, compression
         // and deduplication are always turned on together.
         if (spaceEfficiencyEnabled.GetValueOrDefault())
         {
            dataEfficiencyConfig = new EvteTo.Vsan.Views.VsanDataEfficiencyConfig()
            {
               CompressionEnabled = true,
               DedupEnabled = true
            };
         }

         EvteTo.Vsan.Views.VsanDataEncryptionConfig dataEncryptionConfig = null;
         if (encryptionEnabled.GetValueOrDefault())
         {
            KeyProviderId kms = null;
            // The key provider is optional; without one, encryption is requested with a null
            // KmsProviderId.
            if (keyProvider != null)
            {
               kms = new KeyProviderId()
               {
                  Id = keyProvider.Id
               };
            }
            // eraseDiskbeforeUse is passed through as given, including null.
            dataEncryptionConfig = new EvteTo.Vsan.Views.VsanDataEncryptionConfig()
            {
               EncryptionEnabled = true,
               EraseDisksBeforeUse = eraseDiskbeforeUse,
               KmsProviderId = kms
            };
         }


         // The same spec object is used for both the preflight check and the upgrade, so the
         // upgrade runs exactly what was checked.
         EvteTo.Vsan.Views.VsanDiskFormatConversionSpec diskFormatConversionSpec = new EvteTo.Vsan.Views.VsanDiskFormatConversionSpec()
         {
            DataEfficiencyConfig = dataEfficiencyConfig,
            DataEncryptionConfig = dataEncryptionConfig,
            SkipHostRemediation = skipHostRemediation
         };

         EvteTo.Vsan.Views.VsanDiskFormatConversionCheckResult result =
             _upgradeSystemService.PerformVsanUpgradePreflightCheckEx(clusterMoRef, null, diskFormatConversionSpec); ;


         // The upgrade task is started only when the preflight reports the conversion as
         // supported.
         if (result.IsSupported)
         {
            ManagedObjectReference taskMoRef = _upgradeSystemService.PerformVsanUpgradeEx(clusterMoRef, null, null, null, null, diskFormatConversionSpec);
            return Utilities.GetServerTask(_client.VIClient, taskMoRef,
               task => new UpdateVsanDiskFormatTaskInfo(cluster));

         }
         else
         {
            string message = string.Format(Strings.StorageImpl_VsanServiceImpl_UpdateVsanDiskFormatFailed, cluster.Name);
            if (result.Issues != null)
            {
               // Issues are appended as numbered lines starting at 1, for example "\n1. <msg>".
               for (int i = 0; i < result.Issues.Length; i++)
               {
                  message += $"\n{(i + 1)}. {result.Issues[i].Msg}";
               }
            }
            VimException ex = new VimException("StorageImpl_VsanServiceImpl_UpdateVsanDiskFormatFailed",
                            ErrorCategory.InvalidArgument,
                            message,
                            VimExceptionSeverity.Error,
                            null, null, null, null);
            // If the error service returns instead of throwing, the method returns null, so
            // callers must handle a null task.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }
         return null;
      }


      /// <summary>
      /// This is an iterator, so nothing, not even the exceptions below, runs until the caller
      /// enumerates the result.
      /// </summary>
      public IEnumerable<VsanDiskInterop> GetVsanDisk(string[] canonicalName, VsanDiskGroup[] vsanDiskGroup)
      {
         List<VsanDiskGroup> vsanDiskGroups = vsanDiskGroup?.Length > 0 ? vsanDiskGroup.ToList() : GetVsanDiskGroup(null, null).Cast<VsanDiskGroup>().ToList();
         foreach (VsanDiskGroup diskGroup in vsanDiskGroups)
         {
            // Get the disk groups on this host
            List<ViCore.Interop.V1.Inventory.VMHostInterop> vmhosts = new List<ViCore.Interop.V1.Inventory.VMHostInterop> { diskGroup.VMHost as ViCore.Interop.V1.Inventory.VMHostInterop };
            if (vmhosts == null)
            {
               throw (new ArgumentNullException("vmhost"));
            }
            // If show just cache disks
            if (canonicalName == null)
            {
               foreach (VsanDiskInterop disk in GetVsanDiskByVMHost(vmhosts.ToArray(), null))
               {
                  yield return disk;
               }
               // Disks weren't filtered by name, so go on with the next disk group
               continue;
            }

            // Else filter to display cache disks by name
            foreach (VsanDiskInterop disk in GetVsanDiskByVMHost(vmhosts.ToArray(), canonicalName))
            {
               yield return disk;
            }
         }
      }


      /// <summary>
      /// Gets the Vsan disks with the given Ids
      /// </summary>
      /// <param name="ids">Vsan disk Ids</param>
      /// <returns>Vsan disk list</returns>
      public IEnumerable<VsanDiskInterop> GetVsanDiskById(string[] ids)
      {
         if (ids == null)
         {
            throw (new ArgumentNullException("ids"));
         }
         // This keeps only the ids that contain no wildcard characters, and only those ids are
         // used for filtering.
         var wildcardPresent =
             ids.Where(p => !System.Management.Automation.WildcardPattern.ContainsWildcardCharacters(p));

         // If wildcard is present, then processing is not needed
         if (!wildcardPresent.Any())
         {
            // If every id contains a wildcard, an empty sequence is returned.
            return (new List<VsanDiskInterop>()).AsEnumerable();
         }
         // Filter the disks based on the Id.
         return ViCore.Util10Ps.CommonUtil.FilterStream(
             this.GetVsanDisk(null, null),
             "Id",
             new List<string>(wildcardPresent),
             true);
      }

      /// <summary>
      /// Given an optional array of canonical name and a Vsan Disk Group, this function determines
      /// if the mapping contains any of the canonical names.
      /// </summary>
      /// <param name="canonicalNames">List of disk canonical names to filter by</param>
      /// <param name="mapping">Vsan disk group from the physical host</param>
      /// <returns>True if at least one disk in the disk group matches the canonical names.</returns>
      internal bool CanonicalNameFilter(string[] canonicalNames, VsanHostDiskMapping mapping)
      {
         Predicate<string> nameMatch = s => Sdk.Util10Ps.CommonUtil.MatchAny(canonicalNames, s);

         // The cache disk is checked first, and a match there skips the capacity disks.
         if (nameMatch(mapping.Ssd.CanonicalName))
         {
            return true;
         }

         // With no capacity disks, the group matches only when its cache disk matched.
         if (null != mapping.NonSsd)
         {
            // Verify if at least one of the HDDs has a matching canonical name
            return Array.Exists(
                Array.ConvertAll(mapping.NonSsd, input => input.CanonicalName),
                nameMatch);
         }

         return false;
      }

      /// <summary>
      /// Given the host information, filter the VsanDiskGroup list based on the host.
      /// </summary>
      /// <param name="vmhosts">host for which the Vsan related information is required</param>
      /// <param name="canonicalName">Canonical Name of the disk</param>
      /// <returns>Vsan Disk list</returns>
      public IEnumerable<VsanDiskInterop> GetVsanDiskByVMHost(ViCore.Types.V1.Inventory.VMHost[] vmhosts, string[] canonicalName)
      {
         if (vmhosts == null)
         {
            throw (new ArgumentNullException("vmhost"));
         }

         bool isAllFlash;
         foreach (ViCore.Types.V1.Inventory.VMHost vmhost in vmhosts)
         {
            bool isMounted;
            // The flag is reset for every host, so one host's all-flash result never carries over
            // to the next.
            isAllFlash = false;
            ViCore.Interop.V1.Inventory.VMHostInterop vmHostInterop = vmhost as ViCore.Interop.V1.Inventory.VMHostInterop;

            // Now get the list of mappings for this host
            var vsanDetail = CmdletHelperComponent.Context.RetrieveWithSyncContext(
               () => vmHostInterop.ExtensionData.GetVsanHostDetail(hostSystem => hostSystem.Runtime.ConnectionState == HostSystemConnectionState.connected));
            // A host with no vSAN detail is skipped without an error, and the remaining hosts are
            // still processed.
            if (vsanDetail == null)
            {
               continue;
            }

            var host = vsanDetail.Key;

            // The all-flash flag comes only from a prefix match of the host's product version
            // against the configured version string.
            if (host.Config.Product.Version.StartsWith(Constants.EsxiMinAllflashVersion))
            {
               isAllFlash = true;
            }
            isMounted = vsanDetail.Value;

            // A null canonicalName is passed through unchanged, and a host that returns no
            // mappings contributes no disks.
            var mappingArrToReturn = GetHostVsanInternalSystem(host).QueryDisksForVsan(canonicalName);
            if ((mappingArrToReturn != null) && (mappingArrToReturn.Length > 0))
            {
               // The capacity report is fetched once per host and shared by every mapping on that
               // host.
               Dictionary<string, JToken> capacityList = GetDiskCapacityHashtable(vmHostInterop);

               // Iterate over the list of mappings and display the disk group info and the disks in the group
               foreach (VsanHostDiskMapping mapping in mappingArrToReturn)
               {
                  VsanDiskInterop[] vsanDiskInfos = ConvertMappingToVsanDisk(vmhost, mapping, isAllFlash, isMounted, capacityList);
                  // A mapping that produces no disks is skipped, so its disk group never appears
                  // in the output.
                  if (vsanDiskInfos.Length <= 0)
                  {
                     continue;
                  }

                  // The query gives whole disk groups, so their disks are narrowed to the names asked for.
                  foreach (VsanDiskInterop vsanDiskInfo in vsanDiskInfos.Where(d => Sdk.Util10Ps.CommonUtil.MatchAny(canonicalName, d.CanonicalName)))
                  {
                     yield return vsanDiskInfo;
                  }
               }
            }
         }
      }

      private Dictionary<string, JToken> GetDiskCapacityHashtable(VMHostInterop host)
      {
         string[] diskFields = new string[] {
            "lsom_objects_count",
            "uuid",
            "isSsd",
            "capacity",
            "capacityUsed",
            "capacityReserved",
            "logicalCapacity",
            "logicalCapacityUsed",
            "logicalCapacityReserved",
            "physDiskCapacity",
            "physDiskCapacityUsed",
            "physDiskCapacityReserved",
            "iops",
            "iopsReserved",
            "disk_health",
            "formatVersion",
            "publicFormatVersion",
            "ssdCapacity"
         };

         Dictionary<string, JToken> capacityList = new Dictionary<string, JToken>();
         var hostVsanInternalSystem = GetHostVsanInternalSystem((HostSystem)host.ExtensionData);
         // Only the listed fields are requested, and the conversion code reads its values from
         // this set.
         String result = hostVsanInternalSystem.QueryPhysicalVsanDisks(diskFields);
         JObject diskList = JObject.Parse(result);
         // An empty JSON object yields an empty dictionary, so the host's disks get no capacity
         // figures.
         if (!diskList.HasValues)
         {
            return capacityList;
         }

         foreach (KeyValuePair<string, JToken> keyValuePair in diskList)
         {

            // The keys are later looked up by each disk's vSAN UUID in
            // ConvertHostScsiDiskToVsanDisk.
            capacityList.Add(keyValuePair.Key, keyValuePair.Value);
         }

         return capacityList;
      }

      /// <summary>
      /// Given a mapping from vsan host and the host, convert the mapping into a sequence of vsan disk objects
      /// </summary>
      /// <param name="host">Host that contains this sequence of disks</param>
      /// <param name="mapping">mapping retrieved from the host for the disks and disk groups</param>
      /// <param name="isAllFlash"> True if cluster type is allFlash type </param>
      /// <param name="isMounted"> True if host is mounted to the clustered</param>
      /// <param name="capacityMap"></param>
      /// <returns></returns>
      private VsanDiskInterop[] ConvertMappingToVsanDisk(ViCore.Types.V1.Inventory.VMHost host,
                                                              VsanHostDiskMapping mapping, bool isAllFlash, bool isMounted, Dictionary<string, JToken> capacityMap)
      {
         // The cache disk is always added first, followed by the capacity disks in their mapping
         // order.
         List<VsanDiskInterop> vsanDiskList = new List<VsanDiskInterop>();
         // A single disk group object is built per mapping and shared by every disk in it.
         VsanDiskGroupInterop diskGroup = ConvertMappingToVsanDiskGroup(host, mapping, isAllFlash, isMounted);
         vsanDiskList.Add(ConvertHostScsiDiskToVsanDisk(mapping.Ssd, true, diskGroup, capacityMap));
         if (mapping.NonSsd != null)
         {
            foreach (HostScsiDisk scsiDisk in mapping.NonSsd)
            {
               vsanDiskList.Add(ConvertHostScsiDiskToVsanDisk(scsiDisk, false, diskGroup, capacityMap));
            }
         }
         return vsanDiskList.ToArray();
      }

      /// <summary>
      /// Given a mapping from vsan host and the host, convert the mapping into a VSAN disk group object
      /// </summary>
      /// <param name="host">Host that contains this disk group</param>
      /// <param name="mapping">Mapping retrieved from the host for the disks and disk groups</param>
      /// <param name="isAllFlash"> True if cluster type is allFlash type </param>
      /// <param name="isMounted"> True if host is mounted to the clustered</param>
      /// <returns></returns>
      private VsanDiskGroupInterop ConvertMappingToVsanDiskGroup(ViCore.Types.V1.Inventory.VMHost host,
                                                                      VsanHostDiskMapping mapping, bool isAllFlash, bool isMounted)
      {
         // The highest format version amongst all disks in the group, starting from the cache disk's,
         // gives the on-disk format version of the Disk Group. If the cache disk has no format version,
         // the format version stays null
         int? fileSystemVersion = null;
         if (mapping.Ssd.VsanDiskInfo != null)
         {
            fileSystemVersion = mapping.Ssd.VsanDiskInfo.FormatVersion;
         }

         foreach (var disk in mapping.NonSsd ?? Enumerable.Empty<HostScsiDisk>())
         {
            if (disk.VsanDiskInfo == null)
               continue;

            if (fileSystemVersion < disk.VsanDiskInfo.FormatVersion)
            {
               fileSystemVersion = disk.VsanDiskInfo.FormatVersion;
            }
         }

         var diskGroup = new VsanDiskGroupImpl(host, mapping, fileSystemVersion, _client.VIClient.ConnectionId, isAllFlash, isMounted);
         return diskGroup;
      }

      /// <summary>
      /// Given a mapping from vsan and a specific HostScsiDisk, convert it over to a HostScsiDiskInterop
      /// </summary>
      /// <param name="scsiDisk">SCSI disk data retrieved from the host about a particular disk</param>
      /// <param name="isCacheDisk">True if the disk is a cache disk. Null if unknown</param>
      /// <param name="parentGroup">The disk group that contains this disk</param>
      /// <param name="capacityMap"></param>
      /// <returns>VSAN disk object containing the SCSI disk's info</returns>
      private VsanDiskInterop ConvertHostScsiDiskToVsanDisk(EvteTo.Vim.HostScsiDisk scsiDisk, bool? isCacheDisk, VsanDiskGroup parentGroup, Dictionary<string, JToken> capacityMap)
      {
         int diskBlockSize = 10;
         int flashDiskWriteAmplification = 7;
         int flashDiskUtilization = 100;
         // A disk whose vSAN UUID is missing from the report gets a disk object with no capacity
         // or usage figures.
         if (capacityMap.ContainsKey(scsiDisk.VsanDiskInfo.VsanUuid))
         {
            // Each report entry is read as raw bytes and converted to GB before any ratio is
            // taken, so all ratios compare like units.
            decimal? capacity = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["capacity"]));
            if ((bool)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["isSsd"]))
            {
               if ((capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["ssdCapacity"]) != null)
               {
                  capacity = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["ssdCapacity"]));
               }
               else
               {
                  // When the report has no ssdCapacity for a cache disk, its capacity is scaled by
                  // 10/7; for example, 700 GB reported becomes 1000 GB.
                  capacity = ((capacity * diskBlockSize) / flashDiskWriteAmplification);
               }
            }

            // Used and reserved are percentages of the capacity chosen above, so a cache disk's
            // figures are relative to its adjusted capacity; for example, 50 GB used of 200 GB
            // gives 25. A zero capacity leaves both null.
            decimal? capacityUsed = capacity == 0 ? null : (VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["capacityUsed"])) / capacity) * flashDiskUtilization;
            decimal? capacityReserved = capacity == 0 ? null : (VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["capacityReserved"])) / capacity) * flashDiskUtilization;
            decimal? physicalCapacity = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["physDiskCapacity"]));
            decimal? physicalCapacityUsed = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["physDiskCapacityUsed"]));
            decimal? physicalCapacityReserved = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["physDiskCapacityReserved"]));
            decimal? logicalCapacity = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["logicalCapacity"]));
            decimal? logicalCapacityUsed = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["logicalCapacityUsed"]));
            decimal? logicalCapacityReserved = VsanProxyObjectHelper.GetGBFromBytes((long)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["logicalCapacityReserved"]));
            int lsomObjectCount = (int)(capacityMap[scsiDisk.VsanDiskInfo.VsanUuid]["lsom_objects_count"]);
            // The physical and logical percentages are computed only when both totals are
            // non-zero, which keeps the divisions below away from zero; otherwise those six values
            // are passed as null.
            if ((physicalCapacity != 0) && (logicalCapacity != 0))
            {
               decimal? capacityUsedPercent = ((physicalCapacityUsed / physicalCapacity) * flashDiskUtilization);
               decimal? capacityReservedPercent = ((physicalCapacityReserved / physicalCapacity) * flashDiskUtilization);
               decimal? logicalCapacityUsedPercent = ((logicalCapacityUsed / logicalCapacity) * flashDiskUtilization);
               decimal? logicalCapacityReservedPercent = ((logicalCapacityReserved / logicalCapacity) * flashDiskUtilization);
               return new VsanDiskImpl(parentGroup, scsiDisk, isCacheDisk, _client.VIClient.ConnectionId, lsomObjectCount, capacity, capacityUsed, capacityReserved, physicalCapacity, capacityUsedPercent, capacityReservedPercent, logicalCapacity, logicalCapacityUsedPercent, logicalCapacityReservedPercent);
            }
            else
            {
               return new VsanDiskImpl(parentGroup, scsiDisk, isCacheDisk, _client.VIClient.ConnectionId, lsomObjectCount, capacity, capacityUsed, capacityReserved, null, null, null, null, null, null);
            }
         }
         else
         {
            return new VsanDiskImpl(parentGroup, scsiDisk, isCacheDisk, _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Converts the action enumration to a string the API expects
      /// </summary>
      /// <param name="mode">Datamigration mode</param>
      /// <returns>Vsan decommission mode</returns>
      internal static string GetVsanDecommissionAction(ViCore.Types.V1.Vsan.VsanDataMigrationMode mode)
      {
         // A mode outside the three handled values yields a null ObjectAction in the decommission
         // spec.
         switch (mode)
         {
            case ViCore.Types.V1.Vsan.VsanDataMigrationMode.FullDataMigration:
               return VsanHostDecommissionModeObjectAction.evacuateAllData.ToString();
            case ViCore.Types.V1.Vsan.VsanDataMigrationMode.EnsureObjectAccessibility:
               return VsanHostDecommissionModeObjectAction.ensureObjectAccessibility.ToString();
            case ViCore.Types.V1.Vsan.VsanDataMigrationMode.NoRecommendedAction:
               return VsanHostDecommissionModeObjectAction.noAction.ToString();
            default:
               return null;
         }
      }

      public List<TaskInterop> RemoveVsanDiskGroup(VsanDiskGroup[] vsanDiskGroups, ViCore.Types.V1.Vsan.VsanDataMigrationMode action)
      {
         if (vsanDiskGroups == null)
            throw (new ArgumentNullException("vsanDiskGroups"));

         // Save the mapping of hosts to target mapping. Use a dictionary so that we do not have to retrieve
         // the same VSAN system multiple times
         VsanHostDecommissionMode vsanHostDecommissionMode = new VsanHostDecommissionMode
         {
            ObjectAction = GetVsanDecommissionAction(action)
         };

         // One maintenance spec is shared by every removal task created below.
         HostMaintenanceSpec hostMaintenanceSpec = new HostMaintenanceSpec
         {
            VsanMode = vsanHostDecommissionMode
         };

         // Mappings are grouped by host id so that each host gets a single removal task covering
         // all of its selected groups.
         var result = new Dictionary<string, List<VsanHostDiskMapping>>();
         var systemsByHost = new Dictionary<string, HostVsanSystem>();
         foreach (VsanDiskGroup targetDiskGroup in vsanDiskGroups)
         {
            string targetHostId = targetDiskGroup.VMHost.Id;
            string targetMappingSsdUuid = targetDiskGroup.Uuid;

            HostVsanSystem hostVsanNames;
            // Each host's vSAN system is looked up, and its Config refreshed, only once per call,
            // even when several groups share a host.
            if (!systemsByHost.TryGetValue(targetHostId, out hostVsanNames))
            {
               // Cache all of the info
               hostVsanNames = GetHostVsanSystem(targetHostId);
               hostVsanNames.UpdateViewData(new[] { "Config" });
               systemsByHost.Add(targetHostId, hostVsanNames);
            }

            // Now that we have the host, find that mapping. If the mapping was not found, then write an error
            VsanHostDiskMapping targetMapping;
            if (hostVsanNames.Config != null
                && hostVsanNames.Config.StorageInfo != null
                && hostVsanNames.Config.StorageInfo.DiskMapping != null)
            {
               // A group is matched by comparing its cache disk UUID with the disk group's Uuid;
               // the first match is used.
               targetMapping = Array.Find(hostVsanNames.Config.StorageInfo.DiskMapping, mapping => mapping.Ssd.Uuid == targetMappingSsdUuid);
            }
            else
            {
               // A host without config or storage data is treated the same as a missing mapping.
               targetMapping = null;
            }

            if (targetMapping != null)
            {
               List<VsanHostDiskMapping> diskList;
               if (!result.TryGetValue(targetHostId, out diskList))
               {
                  diskList = new List<VsanHostDiskMapping>();
                  result.Add(targetHostId, diskList);
               }
               diskList.Add(targetMapping);
            }
            else
            {
               // A group that is not found is reported through the error service, and the loop
               // goes on with the remaining groups.
               var vimException = new VimException("Storage_Impl_VsanService_RemoveVsanDiskGroup_MappingNotFound",
                  ErrorCategory.InvalidArgument,
                  string.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_MappingNotFound, targetMappingSsdUuid),
                  VimExceptionSeverity.Error,
                  null, null, null, null);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         // Now convert each of the mappings into a task
         List<ManagedObjectReference> taskIds = new List<ManagedObjectReference>();
         foreach (var keyValuePair in result)
         {
            string hostId = keyValuePair.Key;
            List<VsanHostDiskMapping> diskList = keyValuePair.Value;

            if (diskList.Count > 0)
            {
               // Every host in result was added to systemsByHost in the loop above, so this lookup
               // finds it.
               HostVsanSystem hostVsanSystem = systemsByHost[hostId];
               try
               {
                  // All of a host's selected mappings are removed in one call that uses the shared
                  // maintenance spec.
                  var taskId = hostVsanSystem.RemoveDiskMapping_Task(diskList.ToArray(), hostMaintenanceSpec, 0);
                  taskIds.Add(taskId);
               }
               catch (EvteTo.Vim.VimException ex)
               {
                  // A server fault is converted and rethrown; removal tasks already started for
                  // earlier hosts are not returned and keep running.
                  throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_RemoveDiskMapping_Task", ex);
               }
            }
         }

         // Return the collection of tasks
         return taskIds.ConvertAll(
             input => Utilities.GetServerTask(_client.VIClient, input, task => new RemoveDiskGroupTaskInfo()));
      }
   }

}
