/*
 * Creates vSAN disk groups, storage-pool disks and direct disks on a host, and adds one capacity
 * disk to an existing disk group. Each public method builds a creation spec, submits it to the
 * disk management service, and wraps the returned server task with a task-info factory built
 * around a freshly fetched host object. Every public method looks up the host's vSAN system
 * through GetHostVsanSystem, which throws NotSupported when the host has none. Every path except
 * AddVsanStoragePoolDisk also checks the named disks with QueryDisksForVsanEligibility, which
 * reports each ineligible disk and then throws. A FaultException raised while submitting is
 * converted into a VI error that names the host.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.ServiceModel;
   using EvteTo.Vim;
   using EvteTo.Vsan.Views;

   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Storage.Impl.Resources;

   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
   using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
   using Utilities = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities;
   using Task = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
   using VimVsanHostDiskMappingCreationSpec = EvteTo.Vsan.Views.VimVsanHostDiskMappingCreationSpec;
   using VsanStoragePoolDisk = EvteTo.Vsan.Views.VsanStoragePoolDisk;
   using UtilCmdlet = EvteTo.VimAutomation.Storage.Impl.V1.Utils.VsanProxyObjectHelper;
    using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
    using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
    using EvteTo.VimAutomation.Sdk.Util10.Task;

    /// <summary>
    /// Implementation of the Vsan service.
    /// </summary>
    internal partial class VsanServiceImpl : VsanService
    {
        /// <summary>
        /// Checks one cache disk and a set of capacity disks, then sets the creation type from the
        /// capacity disks' Ssd flags before submitting. An empty capacity list satisfies the first
        /// All check, so it is sent as allFlash.
        /// </summary>
        public Task NewVsanDiskGroup(VMHostInterop host, string solidStateDiskCanonicalName, string[] hardDiskCanonicalName)
        {
            HostScsiDisk cacheDisk;
            HostScsiDisk[] capacityDisks;
            ValidateAndGetHostScsiDisk(host, solidStateDiskCanonicalName,
                                       hardDiskCanonicalName, out cacheDisk,
                                       out capacityDisks);
            // Ssd is compared with true and false, so a disk whose flag is null matches neither
            // All test. For example, flags [true, null] fall through to the mixture branch and
            // throw HybridCapacityDisks, just as [true, false] does.
            var isHybrid = true;
            if (capacityDisks.All(d => d.Ssd == true))
            {
                // All flash.
                isHybrid = false;
            }
            else if (capacityDisks.All(d => d.Ssd == false))
            {
                // Hybrid.
                isHybrid = true;
            }
            else
            {
                // Mixture.
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_HybridCapacityDisks),
                                              ErrorCategory.InvalidArgument, Strings.Storage_Impl_VsanServiceImpl_HybridCapacityDisks,
                                              connectionId: _client.VIClient.ConnectionId);
            }
            // Refresh the host to get the latest list of DiskGroups
            var updatedHost = _client.VIClient.MoService.GetMoById<VMHostInterop>(host.Id, true);
            // The spec always carries exactly one cache disk. The host reference comes from the
            // refreshed host's ExtensionData, so that object must be a HostSystem for the cast to
            // succeed.
            var spec = new VimVsanHostDiskMappingCreationSpec
            {
                CacheDisks = new HostScsiDisk[] { cacheDisk },
                CapacityDisks = capacityDisks,
                Host = ((EvteTo.Vim.HostSystem)updatedHost.ExtensionData).MoRef,
                CreationType = isHybrid ? "hybrid" : "allFlash"
            };

            // Only submission is guarded. Validation errors thrown above reach the caller as
            // VimException without conversion.
            try
            {
                var serverTask = _diskMgmtService.InitializeDiskMappings(spec);
                // The lambda given to GetServerTask builds the task info for this operation from
                // the refreshed host, not from the host the caller passed in.
                return Utilities.GetServerTask(_client.VIClient, serverTask, t =>
                                    new InitializeDiskGroupTaskInfo(updatedHost));
            }
            catch (FaultException x)
            {
                // The fault is converted with the resource key for disk-group creation and the
                // host the caller supplied.
                throw UtilCmdlet.ConvertFaultExceptionToViError(x, host,
                                         "Storage_Impl_VsanServiceImpl_ErrorCreatingDiskGroup", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Adds storage-pool disks without any eligibility query. The API support check comes
        /// first. GetHostVsanSystem is called only for its exception: it throws NotSupported when
        /// the host has no vSAN system, and its return value is ignored.
        /// </summary>
        public Task AddVsanStoragePoolDisk(VMHostInterop host, string[] diskCanonicalNames, VsanStoragePoolDiskType vsanStoragePoolDiskType)
        {
            //check API support
            ValidateVsanEsaApiSupport();

            //getting vsan system
            GetHostVsanSystem(host.Id);

            // Refresh the host to get the latest list of DiskGroups
            var updatedHost = _client.VIClient.MoService.GetMoById<VMHostInterop>(host.Id, true);
            // The spec is filled in after the disk array is built: Host is set from the refreshed
            // host and Disks from the array.
            var newStoragePoolSpec = new VsanAddStoragePoolDiskSpec();
            //add the required parameters 

            var newDisks = new VsanStoragePoolDisk[diskCanonicalNames.Length];
            // Each canonical name becomes one VsanStoragePoolDisk at the same index. Two names
            // give two disks, in the same order.
            for (var count = 0; count < diskCanonicalNames.Length; count++)
            {
                var newDisk = new VsanStoragePoolDisk();
                newDisk.DiskName = diskCanonicalNames[count];
                // DiskType is the enum member's name as text, so every disk in one call gets the
                // same type string.
                newDisk.DiskType = vsanStoragePoolDiskType.ToString();
                newDisks[count] = newDisk;
            }
            newStoragePoolSpec.Host = ((EvteTo.Vim.HostSystem)updatedHost.ExtensionData).MoRef;
            newStoragePoolSpec.Disks = newDisks;

            // The service takes an array of specs. Here the array has one element, covering the
            // single host.
            VsanAddStoragePoolDiskSpec[] newStoragePoolSpecs = { newStoragePoolSpec };

            // Call API
            try
            {
                // Any fault from this call is converted with the storage-pool resource key and the
                // caller's host.
                var serverTask = _diskMgmtService.VsanAddStoragePoolDisk(newStoragePoolSpecs);
                // The task info receives the requested canonical names alongside the refreshed
                // host.
                return Utilities.GetServerTask(_client.VIClient, serverTask, t =>
                                    new InitializeVsanStoragePoolDiskInfo(updatedHost, diskCanonicalNames));
            }
            catch (FaultException x)
            {
                throw UtilCmdlet.ConvertFaultExceptionToViError(x, host,
                                         "Storage_Impl_VsanServiceImpl_ErrorCreatingVsanStoragePoolDisk", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Create a VSAN direct disk. 
        /// </summary>
        /// <param name="host">VI host that will have the new VSAN disk attached.</param>
        /// <param name="diskCanonicalName">Canonical name of the disk that will be used as VSAN direct disk.</param>
        /// <returns>Task that creates the VSAN direct disk.</returns>
        public Task NewVsanDirectDisk(VMHostInterop host, string diskCanonicalName)
        {
            // The support check runs before any host or disk query.
            ValidateVsan70u1Support();

            // The vSAN system is needed here for the eligibility query on the single disk.
            var hostVsanSystem = GetHostVsanSystem(host.Id);
            // The host is fetched twice. This HostSystem view supplies the MoRef for the spec,
            // while the VMHostInterop on the next line is refreshed and passed to the task info.
            var hostSystem = (HostSystem)_client.StorageVimClient.GetView(new ManagedObjectReference(host.Id));
            var vihostV2 = _client.VIClient.MoService.GetMoById<VMHostInterop>(host.Id, true);
            var disksCanonicalName = new List<string> { diskCanonicalName };
            // This throws unless every queried disk is eligible, so each entry in disksResults can
            // be used as a capacity disk.
            var disksResults = QueryDisksForVsanEligibility(hostVsanSystem, disksCanonicalName);
            // The spec sets no cache disks for the vsandirect creation type. The query results
            // become capacity disks.
            var capacityDisks = Array.ConvertAll(disksResults, d => d.Disk);
            var spec = new VimVsanHostDiskMappingCreationSpec()
            {
                CapacityDisks = capacityDisks,
                CreationType = "vsandirect",
                Host = hostSystem.MoRef,
            };
            try
            {
                var serverTask = _diskMgmtService.InitializeDiskMappings(spec);
                // The task info is built from the refreshed host and the one requested canonical
                // name.
                return Utilities.GetServerTask(_client.VIClient, serverTask, t =>
                                                                             new InitializeVsanDirectDiskInfo(vihostV2, diskCanonicalName));
            }
            catch (FaultException x)
            {
                // The resource key is taken with nameof, so it stays tied to the Strings member.
                throw UtilCmdlet.ConvertFaultExceptionToViError(x, host,
                            nameof(Strings.Storage_Impl_VsanServiceImpl_ErrorNewVsanDirectDisk), _client.VIClient.ConnectionId);
            }
        }

		/// <summary>
		/// Queries the cache disk and all capacity disks in one eligibility call, so a single
		/// ineligible disk fails the whole request. It then selects the matching disk objects from
		/// the results. Both out parameters are assigned only after every check passes.
		/// </summary>
		private void ValidateAndGetHostScsiDisk(VMHost host, string cacheDiskCanonicalName, string[] capacityDiskCanonicalNames,
                                                out HostScsiDisk cacheDisk, out HostScsiDisk[] capacityDisks)
        {
            // This throws NotSupported if the host has no vSAN system, before any disk is queried.
            var vsanSystem = GetHostVsanSystem(host.Id);

            // Include the SSD disk canonical name when querying.
            var disksCanonicalName = new List<string> { cacheDiskCanonicalName };
            // Capacity names are appended only when HasValue reports a value; otherwise only the
            // cache disk is queried.
            if (capacityDiskCanonicalNames.HasValue())
            {
                disksCanonicalName.AddRange(capacityDiskCanonicalNames);
            }
            var disksResults = QueryDisksForVsanEligibility(vsanSystem, disksCanonicalName);

            // Find the cache disk from the result.
            var cacheDiskResult = Array.Find(disksResults, result => result.Disk.CanonicalName == cacheDiskCanonicalName);
            // A missing result for the cache name raises SsdNotFound, with the name and host name
            // in the message.
            if (cacheDiskResult == null)
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_SsdNotFound), ErrorCategory.InvalidArgument,
                                       string.Format(Strings.Storage_Impl_VsanServiceImpl_SsdNotFound, cacheDiskCanonicalName, host.Name), connectionId: _client.VIClient.ConnectionId);
            }
            // The test is != true, so a disk whose Ssd flag is null is rejected as not an SSD,
            // just like one whose flag is false.
            if (cacheDiskResult.Disk.Ssd != true)
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_CacheDiskNotSsd), ErrorCategory.InvalidArgument,
                                       string.Format(Strings.Storage_Impl_VsanServiceImpl_CacheDiskNotSsd, cacheDiskCanonicalName, host.Name), connectionId: _client.VIClient.ConnectionId);
            }

            // Find the capacity disks from the result.
            var capacityDiskResults = Array.FindAll(disksResults,
                                                    result => Utilities.Contains(capacityDiskCanonicalNames, result.Disk.CanonicalName));
            // If a requested capacity name has no result, fewer results are found than names were
            // requested. For example, three names with two results throws DataDiskNotFound.
            if (capacityDiskResults.Length != capacityDiskCanonicalNames.Length)
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DataDiskNotFound), ErrorCategory.InvalidArgument,
                                       string.Format(Strings.Storage_Impl_VsanServiceImpl_DataDiskNotFound, host.Name), connectionId: _client.VIClient.ConnectionId);
            }

            // The disk objects are unwrapped from the query results, in the order the query
            // returned them.
            cacheDisk = cacheDiskResult.Disk;
            capacityDisks = Array.ConvertAll(capacityDiskResults, d => d.Disk);
        }

        /// <summary>
        /// Adds one disk to an existing group. The disk type must match the group's type, and the
        /// creation type is taken from the group rather than from the disk.
        /// </summary>
        public Task NewVsanDisk(VsanDiskGroup diskGroup, string canonicalName)
        {
            var vsanSystem = GetHostVsanSystem(diskGroup.VMHost.Id);

            try
            {
                // Refreshes storageInfo so that the DiskMapping checked below reflects the host's
                // current disk groups. A server error here is converted with the
                // NewVsanDisk_UpdateViewData key.
                vsanSystem.UpdateViewData("config.storageInfo");
            }
            catch (EvteTo.Vim.VimException e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException(nameof(Strings.Storage_Impl_VsanService_NewVsanDisk_UpdateViewData), e);
            }

            var disksToAdd = QueryDisksForVsanEligibility(vsanSystem, new List<string> { canonicalName });
            // Index 0 is present because the eligibility query throws on an empty result, and only
            // one name was queried.
            var diskToAdd = disksToAdd[0].Disk;

            // A null DiskMapping is reported as the same disk-group-not-found error as a failed
            // match below.
            if (vsanSystem.Config.StorageInfo.DiskMapping == null)
            {
                var errorMsg = Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
                throw new VimException(
                                       "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound",
                                       ErrorCategory.InvalidArgument,
                                       string.Format(errorMsg, diskGroup.Name, diskGroup.VMHost.Name));
            }

            // The group is matched by its cache-tier SSD's Uuid against the disk group's Uuid.
            var groupExists = Array.Find(vsanSystem.Config.StorageInfo.DiskMapping,
                                         mapping => mapping.Ssd.Uuid == diskGroup.Uuid);

            if (groupExists == null)
            {
                var errorMsg = Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
                throw new VimException(
                                       "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound",
                                       ErrorCategory.InvalidArgument,
                                       string.Format(errorMsg, diskGroup.Name, diskGroup.VMHost.Name));
            }

            var hostSystem = (HostSystem)_client.StorageVimClient.GetView(new ManagedObjectReference(diskGroup.VMHost.Id));

            // A disk whose Ssd flag is false or null cannot join an AllFlash group, and an SSD
            // cannot join a Hybrid group. Any other group type passes both checks.
            if (diskToAdd.Ssd != true)
            {
                if (diskGroup.DiskGroupType == VsanDiskGroupType.AllFlash)
                {
                    var errorMsg = Strings.Storage_Impl_VsanServiceImpl_CannotAddHddToAllFlashDiskGroup;
                    throw new VimException(
                                           "Storage_Impl_VsanServiceImpl_CannotAddHddToAllFlashDiskGroup",
                                           ErrorCategory.InvalidArgument,
                                           string.Format(errorMsg, diskGroup.Name, diskGroup.VMHost.Name));
                }
            }
            else
            {
                if (diskGroup.DiskGroupType == VsanDiskGroupType.Hybrid)
                {
                    var errorMsg = Strings.Storage_Impl_VsanServiceImpl_CannotAddSsdToHybridDiskGroup;
                    throw new VimException(
                                           "Storage_Impl_VsanServiceImpl_CannotAddSsdToHybridDiskGroup",
                                           ErrorCategory.InvalidArgument,
                                           string.Format(errorMsg, diskGroup.Name, diskGroup.VMHost.Name));
                }
            }

            bool allFlash;

            // Every group type other than AllFlash is sent as hybrid.
            allFlash = diskGroup.DiskGroupType == VsanDiskGroupType.AllFlash;

            // The spec lists only the new disk, as a capacity disk, and sets no cache disk.
            var spec = new VimVsanHostDiskMappingCreationSpec()
            {
                CapacityDisks = new HostScsiDisk[] { diskToAdd },
                Host = hostSystem.MoRef,
                CreationType = allFlash ? "allFlash" : "hybrid"
            };

            // Refresh the host to get the latest list of DiskGroups
            var updatedHost = _client.VIClient.MoService.GetMoById<VMHostInterop>(diskGroup.VMHost.Id, true);

            try
            {
                var serverTask = _diskMgmtService.InitializeDiskMappings(spec);
                return Utilities.GetServerTask(_client.VIClient, serverTask, t =>
                                    new InitializeDiskTaskInfo(updatedHost, diskToAdd));
            }
            catch (FaultException x)
            {
                // The fault is converted with the host of the disk group.
                throw UtilCmdlet.ConvertFaultExceptionToViError(x, diskGroup.VMHost,
                                         "Storage_Impl_VsanServiceImpl_ErrorCreatingVsandisk", _client.VIClient.ConnectionId);
            }
        }

        /// <summary>
        /// Requests only the configManager.vsanSystem property of the host view. It throws
        /// NotSupported when the config manager or the vSAN system reference is absent, and
        /// otherwise wraps the reference for use with StorageVimClient.
        /// </summary>
        private HostVsanSystem GetHostVsanSystem(string hostId)
        {
            // The host id is converted into a managed object reference before the view is fetched.
            var hsView = (HostSystem)_client.StorageVimClient.GetView(ViCore.Util10.MoHelper.ConvertToViNetMoRef(hostId), new[] { "configManager.vsanSystem" });
            if (hsView.ConfigManager == null || hsView.ConfigManager.VsanSystem == null)
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_NoVsanManager), ErrorCategory.NotSupported,
                                       Strings.Storage_Impl_VsanServiceImpl_NoVsanManager);
            }
            return new HostVsanSystem(_client.StorageVimClient, hsView.ConfigManager.VsanSystem);
        }

        /// <summary>
        /// Works like GetHostVsanSystem but for the vSAN internal system. It starts from a
        /// HostSystem's MoRef instead of a host id, and throws the same NoVsanManager error.
        /// </summary>
        private HostVsanInternalSystem GetHostVsanInternalSystem(HostSystem host)
        {
            var hsView = (HostSystem)_client.StorageVimClient.GetView(host.MoRef, new[] { "configManager.vsanInternalSystem" });
            if (hsView.ConfigManager == null || hsView.ConfigManager.VsanInternalSystem == null)
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_NoVsanManager), ErrorCategory.NotSupported,
                                       Strings.Storage_Impl_VsanServiceImpl_NoVsanManager);
            }
            return new HostVsanInternalSystem(_client.StorageVimClient, hsView.ConfigManager.VsanInternalSystem);
        }
        
        /// <summary>
        /// Query the disks for VSAN eligibility. Throw if anything is not eligible.
        /// </summary>
        /// <returns>Disk Query Results</returns>
        private VsanHostDiskResult[] QueryDisksForVsanEligibility(HostVsanSystem hostVsanSystem, List<string> diskCanonicalNames)
        {
            VsanHostDiskResult[] queryResults;
            try
            {
                // A raw server exception from the query is converted with the QueryDisksForVsan
                // resource key.
                queryResults = hostVsanSystem.QueryDisksForVsan(diskCanonicalNames.ToArray());
            }
            catch(EvteTo.Vim.VimException e)
            {
                throw _client.VIClient.ErrorService.ConvertRawServerException(nameof(Strings.Storage_Impl_VsanService_QueryDisksForVsan), e);
            }

            // An empty result raises ObjectNotFound, listing every requested name. For example,
            // names a and b give "a, b" in the message.
            if (queryResults.IsEmpty())
            {
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DiskNotFound), ErrorCategory.ObjectNotFound,
                                       string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskNotFound, string.Join(", ", diskCanonicalNames)));
            }

            // isPartial stays true only while every result's State equals the name of the eligible
            // enum member. Any other state sets it to false.
            var isPartial = true;
            foreach (var queryResult in queryResults)
            {
                if (queryResult.State != VsanHostDiskResultState.eligible.ToString())
                {
                    isPartial = false;
                    VimException vimException;
                    // The message is chosen in this order: the server's localized error if one is
                    // present, then the dedicated in-use message, and otherwise a generic message
                    // that includes the raw state text.
                    if (queryResult.Error != null)
                    {
                        vimException = new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DiskEligibilityError),
                            ErrorCategory.InvalidArgument, string.Format(
                                Strings.Storage_Impl_VsanServiceImpl_DiskEligibilityError, queryResult.Disk.CanonicalName, queryResult.Error.LocalizedMessage), 
                                    targetObject: queryResult);
                    }
                    else 
                    if (queryResult.State == VsanHostDiskResultState.inUse.ToString())
                    {
                         vimException = new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DiskInUse), 
                             ErrorCategory.InvalidArgument, string.Format(
                                 Strings.Storage_Impl_VsanServiceImpl_DiskInUse, queryResult.Disk.CanonicalName));
                    }
                    else
                    {
                        vimException= new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DiskNotEligible),
                            ErrorCategory.InvalidArgument, string.Format(
                                Strings.Storage_Impl_VsanServiceImpl_DiskNotEligible, queryResult.Disk.CanonicalName, queryResult.State));
                    }

                    // Each ineligible disk is reported here, inside the loop, so all offending
                    // disks are reported before the method throws after the loop.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }  
            }

            if (isPartial == false)
            {
                // This exception carries no disk names. The names appear only in the errors
                // reported inside the loop.
                throw new VimException(nameof(Strings.Storage_Impl_VsanServiceImpl_DiskNotSuitable_Partially), 
                    ErrorCategory.InvalidArgument, Strings.Storage_Impl_VsanServiceImpl_DiskNotSuitable_Partially);
            }
            return queryResults;
        }
    }
}
