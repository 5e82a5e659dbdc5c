/*
 * Reads Vsan disk mappings from host views and turns them into disk group and disk objects, and
 * creates or removes those groups and disks by calling each host's Vsan system and wrapping the
 * returned server tasks. Lookups all funnel through ConvertVsanMapping, which walks host views
 * lazily, skips hosts without mapping data and applies an optional MappingPredicate before a
 * MappingConverter builds each result. Creation first checks every named disk with
 * QueryDisksForVsanEligibility, then starts InitializeDisks_Task and attaches a private task info
 * object holding a refreshed host. InitializeDisksResultConverter reads that object later, when
 * VsanTaskResultConverter dispatches the finished task by its server name. All server access goes
 * through the shared _client; server faults caught around calls are converted by its error
 * service, and per-item problems are reported through ProcessError so other items can go on; the
 * remaining operations throw without doing any work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Network;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Util10;
using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using PsCommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;
using ViCoreCommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
using DatastoreManagement = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteToInventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VsanDataMigrationMode = EvteTo.VimAutomation.ViCore.Types.V1.Vsan.VsanDataMigrationMode;
using HostMaintenanceSpec = EvteTo.Vim.HostMaintenanceSpec;
using HostScsiDisk = EvteTo.Vim.HostScsiDisk;
using HostSystem = EvteTo.Vim.HostSystem;
using HostVsanSystem = EvteTo.Vim.HostVsanSystem;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;
using PropertyCollector = EvteTo.Vim.PropertyCollector;
using PropertyFilterSpec = EvteTo.Vim.PropertyFilterSpec;
using RetrieveOptions = EvteTo.Vim.RetrieveOptions;
using RetrieveResult = EvteTo.Vim.RetrieveResult;
using ViewBase = EvteTo.Vim.ViewBase;
using VsanHostDecommissionMode = EvteTo.Vim.VsanHostDecommissionMode;
using VsanHostDiskMapping = EvteTo.Vim.VsanHostDiskMapping;
using VsanHostDiskMapResult = EvteTo.Vim.VsanHostDiskMapResult;
using VsanHostDiskResult = EvteTo.Vim.VsanHostDiskResult;
using VsanHostDiskResultState = EvteTo.Vim.VsanHostDiskResultState;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// The only instance state is the client handed to the constructor; every lookup and task
   /// wrapper reads connection data from it when it runs or is enumerated, not when the instance is
   /// built.
   /// </summary>
   internal class VsanVimServiceImpl : VsanService
   {
      /// <summary>
      /// Supplies StorageVimClient for fetching views and calling host methods, and VIClient for
      /// the managed object service, the error service and the connection id stamped on every
      /// object this class creates.
      /// </summary>
      private readonly StorageClientImpl _client;
      /// <summary>
      /// String quering last version of EvteTo SDK that does NOT support these Vsan features.
      /// </summary>
      private const string FirstVsanSdkVersion = "6.0.2";

      /// <summary>
      /// Creates a new instance of the VsanVimServiceImpl class.
      /// </summary>
      public VsanVimServiceImpl(StorageClientImpl client)
      {
         // No null check here, so a null client only fails at the first method that dereferences
         // it.
         _client = client;
      }

      #region Vsan

      /// <summary>
      /// Converts the specified mapping to the corresponding VsanDiskGroup interop model.
      /// </summary>
      internal VsanDiskGroupInterop ConvertMappingToDiskGroup(
         EvteToInventory.VMHost host,
         VsanHostDiskMapping mapping)
      {
         // The null and the two false flags are passed to VsanDiskGroupImpl as they stand;
         // InitializeDisksResultConverter builds a group with the same arguments, so changes here
         // should be made there too.
         return new VsanDiskGroupImpl(host, mapping, null, _client.VIClient.ConnectionId, false, false);
      }
      /// <summary>
      /// Converts a collection of Vsan disk mappings to a collection of specific Vsan objects.
      /// </summary>
      /// <typeparam name="T">Target type of the conversion.</typeparam>
      /// <param name="hostViews">Host views to inspect for Vsan disk mappings.</param>
      /// <param name="converter"><see cref="MappingConverter{T}"/> delegate to be invoked for each Vsan disk mapping.</param>
      /// <param name="filter"><see cref="MappingPredicate"/> delegate to filter each collected Vsan disk mapping.</param>
      internal IEnumerable<T> ConvertVsanMapping<T>(
         IEnumerable<HostSystem> hostViews,
         MappingConverter<T> converter,
         MappingPredicate filter = null)
      {
         // Caches the host object per string id, so a host view that appears more than once in
         // hostViews costs only one GetMoById lookup.
         var equivHostDict = new Dictionary<string, VMHostInterop>();
         // The method is an iterator: nothing here runs until the caller enumerates, so GetMoById
         // calls and their exceptions surface during enumeration, not at the call.
         foreach (var hostView in hostViews)
         {
            // The string id is both the cache key and the value handed to the filter as its first
            // argument.
            var hostId = MoHelper.ConvertToStringId(hostView.MoRef);
            VMHostInterop host;
            // The host object is fetched before the mapping data is checked, so a host with no
            // Vsan configuration still costs one lookup.
            if (!equivHostDict.TryGetValue(hostId, out host))
            {
               // The second argument is passed as true here and in every other GetMoById call in
               // this class.
               host = _client.VIClient.MoService.GetMoById<VMHostInterop>(hostId, true);
               equivHostDict.Add(hostId, host);
            }
            // In some cases, the mapping list might be null.
            if (hostView.Config == null ||
                hostView.Config.VsanHostConfig == null ||
                hostView.Config.VsanHostConfig.StorageInfo == null ||
                hostView.Config.VsanHostConfig.StorageInfo.DiskMapping == null)
            {
               continue;
            }
            foreach (var mapping in hostView.Config.VsanHostConfig.StorageInfo.DiskMapping)
            {
               // A null filter keeps every mapping; otherwise the filter sees the string host id
               // and the raw mapping before any conversion work is done.
               if (filter != null && !filter(hostId, mapping)) continue;
               // The converter gets the interop host object, not the view, so the converted
               // objects carry the inventory host rather than the raw server data.
               yield return converter(host, mapping);
            }
         }
      }

      /// <summary>
      /// Gets the list of vSAN disk group(s) under the specified cluster(s), or 
      /// one disk group per vSAN-enabled ESXi host if <paramref name="cluster"/> is not set.
      /// </summary>
      /// <param name="cluster">
      /// Optional cluster filter. If not specified, 
      /// the operation returns all VsanDiskGroup(s).
      /// </param>
      /// <param name="nameList">Optional filter array on the name
      /// of the disk group</param>
      /// <returns>List of VsanDiskGroup</returns>
      public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroup(
         ClusterInterop[] cluster,
         string[] nameList
         )
      {
         // Collects only the clusters whose server view could be fetched; despite the name it
         // holds ClusterInterop values.
         var virtualMachines = new List<ClusterInterop>();
         // Check whether the cluster provided is valid or not
         foreach (var eachCluster in cluster ?? new ClusterInterop[0])
         {
            // Each cluster is checked on its own, so one missing cluster is reported and skipped
            // while the others still count.
            try
            {
               var clusterMoRef = new ManagedObjectReference(eachCluster.Id);
               // The view is fetched only to prove the cluster exists; the result is discarded and
               // the catch below handles the failure.
               _client.StorageVimClient.GetView(clusterMoRef, null);
               virtualMachines.Add(eachCluster);
            }
            catch (Exception)
            {
               // The resource text is formatted with the cluster name, so the reported error names
               // the cluster that failed.
               var errorMessage = Strings.Storage_Impl_VsanServiceImpl_ClusterNotFound;
               var ex = new VimException(
                   "Storage_Impl_VsanServiceImpl_ClusterNotFound", // Fully Qualified ID
                   ErrorCategory.InvalidArgument,
                   String.Format(errorMessage, eachCluster.Name));
               // The error goes to the error service instead of being thrown here, which lets the
               // loop move on to the next cluster.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         // Only config.vsanHostConfig is requested because ConvertVsanMapping reads nothing else
         // from the host views.
         var viewProperties = new[] { "config.vsanHostConfig" };
         // When CommonUtil.HasValue reports no clusters, for example for a null or empty cluster
         // argument, every host view is fetched instead of those under the given clusters.
         var foundHostViews = CommonUtil.HasValue(virtualMachines)
            ? ViewUtils.GetHostViewsByClusterIds(
               _client.StorageVimClient,
               _client.VIClient,
               virtualMachines.ConvertAll(p => MoHelper.ConvertToViNetMoRef(p.Id)).ToArray(),
               viewProperties,
               null)
            : ViewUtils.GetAllHostViews(
               _client.StorageVimClient,
               _client.VIClient,
               viewProperties,
               null);
         // The result is lazy; the name filter below wraps it, and no mapping is converted until
         // the caller enumerates.
         var diskGroups = ConvertVsanMapping<VsanDiskGroupInterop>(foundHostViews, ConvertMappingToDiskGroup);

         // Filter on disk group name
         if (CommonUtil.HasValue(nameList))
            diskGroups = Utilities.Where(diskGroups, diskGroup => PsCommonUtil.MatchAny(nameList, diskGroup.Name));
         // With a name list, a group is kept when PsCommonUtil.MatchAny matches any pattern
         // against its Name; without one, all groups are returned.
         return diskGroups;
      }

      /// <summary>
      /// Gets the list of vSAN disk group per ESXi host.
      /// </summary>   
      /// <param name="id">Use to filter, by vSAN disk group's Id.</param>
      public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupById(
         string[] id)
      {
         // Checked eagerly because this method is not an iterator, so a null array fails at the
         // call rather than at enumeration.
         if (id == null)
            throw new ArgumentNullException("id");
         // The empty cluster list makes GetVsanDiskGroup scan all hosts, and FilterStream then
         // keeps the groups whose Id is in the given list; for ids ["g1"], every group on every
         // host is built before one is kept.
         var virtualMachines = new List<ClusterInterop>();
         return ViCoreCommonUtil.FilterStream(
             GetVsanDiskGroup(virtualMachines.ToArray(), null),
             "Id", new List<string>(id), true);
      }

      /// <summary>
      /// Gets the list of vSAN disk group under the VMHost
      /// </summary>
      /// <param name="vmhosts">
      /// VMHost MORef objects filter
      /// </param>
      /// <param name="canonicalName">Optional filter array on Canonical Name
      /// of ScsiLun</param>
      /// <returns>List of VsanDiskgroup</returns>
      public IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupByVMHost(VMHostInterop[] vmhosts, string[] canonicalName)
      {
         // This method has no yield, so the null check runs at call time.
         if (vmhosts == null)
            throw new ArgumentNullException("vmhosts");
         // List of HostSystem(s)
         var virtualMachines = new List<HostSystem>();
         // Each host is resolved to a server view separately, so one unknown host is reported and
         // skipped while the rest are still searched.
         foreach (VMHostInterop host in vmhosts)
         {
            try
            {
               // The id of the interop host is used directly as the managed object reference
               // value.
               var scriptingPortMoRef = new ManagedObjectReference(host.Id);
               // The view is cast to HostSystem because ConvertVsanMapping reads
               // Config.VsanHostConfig from it; the null property list is passed straight to
               // GetView.
               var result = (HostSystem)_client.StorageVimClient.GetView(scriptingPortMoRef, null);
               virtualMachines.Add(result);
            }
            catch (Exception)
            {
               var errorMessage = Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound;
               var ex = new VimException(
                   "Storage_Impl_VsanServiceImpl_VMHostNotFound", // Fully Qualified ID
                   ErrorCategory.InvalidArgument,
                   String.Format(errorMessage, host.Name));
               // Reported, not thrown, so the loop goes on with the remaining hosts.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         // Stays null when no canonical names are given, which makes ConvertVsanMapping keep every
         // mapping.
         MappingPredicate diskMappingPredicate;
         if (CommonUtil.HasValue(canonicalName))
         {
            // The host id argument is ignored; a group passes if its cache disk or any capacity
            // disk matches one of the names.
            diskMappingPredicate = (hostId, mapping) => CanonicalNameFilter(canonicalName, mapping);
         }
         else
         {
            diskMappingPredicate = null;
         }
         // Lazy like the other lookups; the views were fetched eagerly above, but mappings are
         // converted only during enumeration.
         var diskGroups = ConvertVsanMapping<VsanDiskGroupInterop>(virtualMachines, ConvertMappingToDiskGroup, diskMappingPredicate);
         return diskGroups;
      }

      /// <summary>
      /// Filters a mapping by canonical names - filters by ssd and non-ssd disks.
      /// </summary>
      internal bool CanonicalNameFilter(string[] canonicalNames, VsanHostDiskMapping mapping)
      {
         // Wraps MatchAny so the same test serves the single cache disk and each capacity disk
         // name.
         Predicate<string> filterPredicate = s => PsCommonUtil.MatchAny(canonicalNames, s);
         // Ssd is dereferenced without a check, so every mapping passed in must carry a cache
         // disk; a match on it keeps the whole group.
         if (filterPredicate(mapping.Ssd.CanonicalName))
            return true;
         // NonSsd may be null and then only the cache disk counts; otherwise a group with cache
         // disk S and capacity disks A and B passes when B alone matches.
         if (mapping.NonSsd != null &&
             Array.Exists(Array.ConvertAll(mapping.NonSsd, input => input.CanonicalName), filterPredicate))
            return true;
         // Reached only when neither the cache disk nor any capacity disk matched.
         return false;
      }

      /// <summary>
      /// Creates a new vSAN disk group. You need to specify both a cache disk (e.g., SSD) 
      /// and a capacity disk.
      /// </summary>
      /// <param name="host">The ESXi host on which to create the new vSAN disk group.</param>
      /// <param name="solidStateDiskCanonicalName">Canonical name of the SSD to be put in the new disk group.</param>
      /// <param name="hardDiskCanonicalName">Canonical name(s) of the capacity disk(s) to be put in the new disk group.</param>
      /// <returns>The task creating the new disk group.</returns>
      public TaskInterop NewVsanDiskGroup(VMHostInterop host, string solidStateDiskCanonicalName, string[] hardDiskCanonicalName)
      {
         // Get managed object reference of vsanSystem = ha-vsan-system
         var hostVsanSystem = GetHostVsanSystem(host.Id);

         // The cache disk name goes first and the capacity names follow, so one eligibility query
         // covers all of them; for cache "A" and capacity ["B","C"] the list is ["A","B","C"].
         var checkDiskCanonicalName = new List<string>(new[] { solidStateDiskCanonicalName });
         if (CommonUtil.HasValue(hardDiskCanonicalName))
            checkDiskCanonicalName.AddRange(hardDiskCanonicalName);

         // Throws if any listed disk is not eligible, so nothing is created unless every disk
         // passed the check.
         var disksMappingResults = QueryDisksForVsanEligibility(hostVsanSystem, checkDiskCanonicalName);

         //Select the SSD
         var ssdMappingResult =
            Array.Find(disksMappingResults,
                       mapping => mapping.Disk.CanonicalName == solidStateDiskCanonicalName);

         // Guards the case where the server returned results but none for the requested cache disk
         // name.
         if (ssdMappingResult == null)
         {
            throw new VimException(
                   "Storage_Impl_VsanServiceImpl_SsdNotFound", // Fully Qualified ID
                   ErrorCategory.InvalidArgument,
                   string.Format(Strings.Storage_Impl_VsanServiceImpl_SsdNotFound, solidStateDiskCanonicalName, host.Name),
                   targetObject: null,
                   connectionId: _client.VIClient.ConnectionId);
         }

         // Keeps only results whose name is in the capacity list, which drops the cache disk entry
         // from the same query.
         var dataDisksMappingResults =
            Array.FindAll(disksMappingResults,
                          mapping => Utilities.Contains(hardDiskCanonicalName, mapping.Disk.CanonicalName));

         // Each capacity name must yield exactly one result; for capacity ["B","C"] with only B
         // returned, 1 differs from 2 and the call fails before any server change.
         if (dataDisksMappingResults.Length != hardDiskCanonicalName.Length)
            throw new VimException(
                "Storage_Impl_VsanServiceImpl_DataDiskNotFound", // Fully Qualified ID
                ErrorCategory.InvalidArgument,
                string.Format(Strings.Storage_Impl_VsanServiceImpl_DataDiskNotFound, host.Name),
                targetObject: null,
                connectionId: _client.VIClient.ConnectionId);

         // The mapping is built from the disk objects the server returned, not from the names,
         // because InitializeDisks_Task takes full disk data.
         var vsanHostDiskMapping = new VsanHostDiskMapping
         {
            Ssd = ssdMappingResult.Disk,
            NonSsd = Array.ConvertAll(dataDisksMappingResults, input => input.Disk)
         };

         // Holds the server task reference that the returned task object wraps.
         ManagedObjectReference newDiskGroup;
         try
         {
            // One mapping per call, so this call asks the host for exactly one new disk group.
            newDiskGroup = hostVsanSystem.InitializeDisks_Task(new[] { vsanHostDiskMapping });
         }
         catch (EvteTo.Vim.VimException ex)
         {
            // Turns the raw server fault into the library's exception type under a fixed error id.
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_Impl_VsanService_InitializeDisks_Task", ex);
         }

         // The host is fetched again after the task starts, so the task info carries current host
         // data for the result converter.
         VMHost updatedHost = _client.VIClient.MoService.GetMoById<VMHostInterop>(host.Id, true);
         // The factory ignores its task argument; InitializeDisksResultConverter later recognizes
         // this InitializeDiskGroupTaskInfo and returns disk group objects.
         return Utilities.GetServerTask(_client.VIClient, newDiskGroup,
            task => new InitializeDiskGroupTaskInfo(updatedHost));
      }

      /// <summary>
      /// Checks the given disks for vSAN eligibility and returns the query results.
      /// </summary>
      private VsanHostDiskResult[] QueryDisksForVsanEligibility(HostVsanSystem hostVsanSystem, List<string> diskCanonicalNames)
      {
         // Filled by the server query below; the array order is taken as the server returns it.
         VsanHostDiskResult[] disksMappingResults;
         try
         {
            // A server fault is converted below, so callers only see the library's exception type.
            disksMappingResults = hostVsanSystem.QueryDisksForVsan(diskCanonicalNames.ToArray());
         }
         catch (EvteTo.Vim.VimException ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_Impl_VsanService_QueryDisksForVsan", ex);
         }

         // An empty or missing answer means none of the names is known to the host, reported as an
         // invalid result.
         if (!CommonUtil.HasValue(disksMappingResults))
            throw new VimException(
               "Storage_Impl_VsanServiceImpl_DiskNotFound", // Fully Qualified ID
               ErrorCategory.InvalidResult,
               Strings.Storage_Impl_VsanServiceImpl_DiskNotFound);

         // Cleared by any non-eligible disk; the loop still checks the rest so every problem disk
         // is reported before the single throw below.
         var fullSuccess = true;
         foreach (VsanHostDiskResult mapping in disksMappingResults)
         {
            // The state arrives as a string, so it is compared with the enum member name produced
            // by ToString.
            if (mapping.State != VsanHostDiskResultState.eligible.ToString())
            {
               fullSuccess = false;
               VimException ex;
               // A server error takes priority over the state; its localized message is put into
               // the report together with the disk name.
               if (mapping.Error != null)
               {
                  ex = new VimException(
                     "Storage_Impl_VsanServiceImpl_DiskEligibilityError", // Fully Qualified ID
                     ErrorCategory.InvalidArgument,
                     string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskEligibilityError, mapping.Disk.CanonicalName, mapping.Error.LocalizedMessage),
                     targetObject: mapping);
               }
               else if (mapping.State == VsanHostDiskResultState.inUse.ToString())
               {
                  // An in-use disk without an error object gets its own message naming only the
                  // disk.
                  ex = new VimException(
                        "Storage_Impl_VsanServiceImpl_DiskInUse", // Fully Qualified ID
                        ErrorCategory.InvalidArgument,
                        string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskInUse, mapping.Disk.CanonicalName));
               }
               else
               {
                  // Any other non-eligible state is reported with the raw state string so the
                  // cause stays visible.
                  ex = new VimException(
                        "Storage_Impl_VsanServiceImpl_DiskNotEligible", // Fully Qualified ID
                        ErrorCategory.InvalidArgument,
                        string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskNotEligible, mapping.Disk.CanonicalName, mapping.State));
               }

               // Each bad disk is reported on its own, before the combined failure is thrown.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         // Turns the individual reports into one terminating error, so callers never receive a
         // partly eligible set.
         if (!fullSuccess)
         {
            throw new VimException(
                   "Storage_Impl_VsanServiceImpl_DiskNotSuitable_Partially", // Fully Qualified ID
                   ErrorCategory.InvalidArgument,
                   Strings.Storage_Impl_VsanServiceImpl_DiskNotSuitable);
         }

         // Reached only when every result is eligible; callers rely on at least one entry, as
         // NewVsanDisk reads index 0.
         return disksMappingResults;
      }
      /// <summary>
      /// Resolves a host id to a wrapper for that host's Vsan system, throwing when the host
      /// exposes none.
      /// </summary>
      private HostVsanSystem GetHostVsanSystem(string hostId)
      {
         // Only configManager.vsanSystem is loaded, which keeps this lookup small; the id is
         // converted to the server reference form first.
         var host = (HostSystem)_client.StorageVimClient.GetView(MoHelper.ConvertToViNetMoRef(hostId),
            new [] { "configManager.vsanSystem" });

         // ESX hosts < 5.5 will not have a vSAN system property (if not enabled).
         // Throw exception if this operation is invoked on an ESXi host version < 5.5.
         if (host.ConfigManager == null ||
             host.ConfigManager.VsanSystem == null)
         {
            // InvalidOperation rather than InvalidArgument, since the host exists but cannot do
            // Vsan work.
            throw new VimException(
               "Storage_Impl_VsanServiceImpl_NoVsanManager", // Fully Qualified ID
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_VsanServiceImpl_NoVsanManager);
         }

         // The wrapper holds only the reference; callers that need its Config must call
         // UpdateViewData first, as RemoveVsanDiskGroup and NewVsanDisk do.
         return new HostVsanSystem(_client.StorageVimClient, host.ConfigManager.VsanSystem);
      }

      /// <summary>
      /// Builds the maintenance spec that carries the data migration mode to a disk or disk group removal.
      /// </summary>
      private static HostMaintenanceSpec GetHostMaintenanceSpec(VsanDataMigrationMode action)
      {
         // A new spec is built on each call; the mapping from the migration mode to the object
         // action is left to VsanServiceImpl.GetVsanDecommissionAction.
         return new HostMaintenanceSpec
         {
            VsanMode = new VsanHostDecommissionMode { ObjectAction = VsanServiceImpl.GetVsanDecommissionAction(action) }
         };
      }

      /// <summary>
      /// Converts the VsanHostDiskMapResult property of a completed "InitializeDisks_Task" 
      /// task to a collection of output objects.
      /// </summary>
      public bool InitializeDisksResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, TaskInfo info, out object result)
      {
         // Set from whichever task info type is attached; the converted objects are built against
         // this host.
         VMHost vmHost;
         // False for the group creation path, true for the single disk path, which later narrows
         // the output to one disk.
         bool isVsanStorageDisk;
         // Without attached task info there is no host to build objects for, so the task is
         // reported as not handled.
         if (task.CmdletTaskInfo != null)
         {
            // Attached by NewVsanDiskGroup; the output will be whole disk groups.
            if (task.CmdletTaskInfo is InitializeDiskGroupTaskInfo)
            {
               vmHost = (task.CmdletTaskInfo as InitializeDiskGroupTaskInfo).VMHost;
               // Selects the disk group branch in the result loop below.
               isVsanStorageDisk = false;
               if (vmHost == null)
               {
                  result = null;
                  // Returning false tells VsanTaskResultConverter that this task produced no
                  // converted result.
                  return false;
               }
            }
            else if (task.CmdletTaskInfo is InitializeDiskTaskInfo)
            {
               // Attached by NewVsanDisk; it also carries the disk that was added.
               vmHost = (task.CmdletTaskInfo as InitializeDiskTaskInfo).VMHost;
               // Selects the branch that returns only the newly added disk.
               isVsanStorageDisk = true;
               if (vmHost == null)
               {
                  result = null;
                  // Same handling as a missing host for disk groups: no result and false.
                  return false;
               }
            }
            else
            {
               // Any other task info type is not this converter's business.
               result = null;
               return false;
            }
         }
         else
         {
            // Same outcome as an unknown task info type.
            result = null;
            return false;
         }

         // When the task result is missing or of another type, this stays empty and the method
         // still returns true with an empty list.
         var resultList = new List<object>();
         // The type test guards the cast below; a result of another shape is treated as having
         // nothing to convert.
         if (info != null &&
             info.Result != null &&
             info.Result is VsanHostDiskMapResult[])
         {
            // The server returns one entry per requested mapping; each is converted and its errors
            // reported independently.
            foreach (VsanHostDiskMapResult vsanHostDiskMapResult in info.Result as VsanHostDiskMapResult[])
            {
               // Errors are gathered before the mapping check so a result with no mapping still
               // has its failures reported.
               List<string> diskMappingErrors = GetDiskMappingErrors(vsanHostDiskMapResult);
               // A null mapping means nothing was created for this entry; only its errors are
               // reported.
               if (vsanHostDiskMapResult.Mapping != null)
               {
                  if (isVsanStorageDisk)
                  {
                     // Builds disk objects for the whole group, since the server answers with the
                     // complete mapping.
                     VsanDiskInterop[] allNewDisks = ConvertMappingToVsanDisk(vmHost, vsanHostDiskMapResult.Mapping);
                     // The disk saved by NewVsanDisk when the task was created identifies which
                     // disk the caller asked to add.
                     HostScsiDisk diskToReturn = (task.CmdletTaskInfo as InitializeDiskTaskInfo).DiskToReturn;
                     if (allNewDisks != null && diskToReturn != null)
                     {
                        // Matches on Uuid so only the added disk is returned; for a group with
                        // cache disk S and capacity disks A and B, adding B yields just B.
                        resultList.AddRange(Array.FindAll(allNewDisks, disk => disk.Uuid == diskToReturn.Uuid));
                     }
                  }
                  else
                  {
                     // Built with the same arguments as ConvertMappingToDiskGroup, so returned
                     // groups look like those from the lookup methods.
                     var diskGroup = new VsanDiskGroupImpl(vmHost, vsanHostDiskMapResult.Mapping, null, _client.VIClient.ConnectionId, false, false);
                     resultList.Add(diskGroup);
                  }
               }
               // An entry may carry both a mapping and errors; both the objects and the report are
               // kept.
               if (diskMappingErrors.Count > 0)
               {
                  // All messages for one entry are joined with line breaks into one report.
                  var errorMessage = String.Join(Environment.NewLine, diskMappingErrors.ToArray());
                  // Warning when a mapping exists, since something was still created; Error when
                  // the mapping is null and nothing was.
                  var ex = new VimException(
                     "Storage_Impl_VsanService_CreatingMappingFailed", // Fully Qualified ID
                     ErrorCategory.InvalidArgument,
                     errorMessage,
                     targetObject: vsanHostDiskMapResult,
                     severity: vsanHostDiskMapResult.Mapping != null ? VimExceptionSeverity.Warning : VimExceptionSeverity.Error);

                  // Reported rather than thrown so results from other entries are still returned.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }            
         }

         // The list is boxed as object because the converter contract has an untyped out
         // parameter.
         result = resultList;
         // True even when no objects were produced, so the caller treats the task as handled.
         return true;
      }

      /// <summary>
      /// Returns a list of errors from a mapping result.
      /// </summary>
      private static List<string> GetDiskMappingErrors(VsanHostDiskMapResult vsanHostDiskMapResult)
      {
         // Top-level error first, then per-disk errors in the order the server lists them.
         var errorList = new List<string>();
         // The mapping-wide error comes from the server's Error field and is formatted into the
         // group failure message.
         if (vsanHostDiskMapResult.Error != null)
         {
            errorList.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskGroupMappingFailed,
               vsanHostDiskMapResult.Error.LocalizedMessage));
         }
         // A result with no disk entries is treated as an empty array.
         foreach (VsanHostDiskResult diskResult in vsanHostDiskMapResult.DiskResult ?? new VsanHostDiskResult[0])
         {
            // Disks without an error add nothing, so an entry with no failures yields an empty
            // list.
            if (diskResult.Error != null)
            {
               errorList.Add(string.Format(Strings.Storage_Impl_VsanServiceImpl_DiskMappingFailed,
                  diskResult.Error.LocalizedMessage));
            }
         }
         // Callers test Count to decide whether to report anything.
         return errorList;
      }

      /// <summary>
      /// Deletes a given vSAN disk group.
      /// </summary>
      /// <param name="vsanDiskGroups">The disk group(s) to delete.</param>
      /// <param name="action">Data migration mode requested by the caller.</param>
      /// <returns>The delete tasks, one per host.</returns>
      public List<TaskInterop> RemoveVsanDiskGroup(VsanDiskGroup[] vsanDiskGroups, VsanDataMigrationMode action)
      {
         // Checked at call time because this method is not an iterator.
         if (vsanDiskGroups == null)
            throw new ArgumentNullException("vsanDiskGroups");

         // As one operation allows to delete multiple disk groups, the passed parameter
         // can contain disk groups from multiple hosts. Furthermore, each disk group might
         // have multiple non-Ssd disks. We need to call the vSAN RemoveDiskMapping_Task
         // once per host.

         // Gather all mappings
         var equivHostDict = new Dictionary<string, List<VsanHostDiskMapping>>();
         // Caches one Vsan system per host so the config is loaded only once; the second loop
         // reads it back for every host with mappings.
         var hostIdToVsanHostSystem = new Dictionary<string, HostVsanSystem>();
         // Groups are handled one by one; a group missing on the server is reported while the
         // others still count.
         foreach (var vsanDiskGroup in vsanDiskGroups)
         {
            // The host id both keys the caches and decides which host's task will carry this
            // group.
            var hostId = vsanDiskGroup.VMHost.Id;
            // A disk group is identified by the Uuid of its cache disk, which is what the server
            // mapping is searched for.
            var targetMappingSsdUuid = vsanDiskGroup.Uuid;

            HostVsanSystem hostVsan;
            // The first group seen for a host loads that host's config; later groups on the same
            // host reuse that snapshot.
            if (!hostIdToVsanHostSystem.TryGetValue(hostId, out hostVsan))
            {
               hostVsan = GetHostVsanSystem(hostId);
               // Loads Config so the DiskMapping search below has data; GetHostVsanSystem loads
               // only the reference.
               hostVsan.UpdateViewData(new string[] { "Config" });
               hostIdToVsanHostSystem.Add(hostId, hostVsan);
            }

            VsanHostDiskMapping targetMappingToGeneralInfo;
            // Any missing level of the config means the host lists no mappings, so the group
            // counts as not found.
            if (hostVsan.Config != null &&
                hostVsan.Config.StorageInfo != null &&
                hostVsan.Config.StorageInfo.DiskMapping != null)
               targetMappingToGeneralInfo =
                  Array.Find(hostVsan.Config.StorageInfo.DiskMapping,
                             mapping => mapping.Ssd.Uuid == targetMappingSsdUuid);
            else
               targetMappingToGeneralInfo = null;

            // The server's own mapping is sent back for removal rather than one rebuilt from the
            // local group object.
            if (targetMappingToGeneralInfo != null)
            {
               List<VsanHostDiskMapping> hostDiskMappings;
               // Lists are created only when a mapping is added, so every host in this dictionary
               // has at least one mapping.
               if (!equivHostDict.TryGetValue(hostId, out hostDiskMappings))
               {
                  hostDiskMappings = new List<VsanHostDiskMapping>();
                  equivHostDict.Add(hostId, hostDiskMappings);
               }
               // Two groups on the same host end up in one list and so in one removal task.
               hostDiskMappings.Add(targetMappingToGeneralInfo);
            }
            else
            {
               // The message names the cache disk Uuid, since that is how the group was looked up.
               var ex = new VimException(
                      "Storage_Impl_VsanService_RemoveVsanDiskGroup_MappingNotFound", // Fully Qualified ID
                      ErrorCategory.InvalidArgument,
                      string.Format(Strings.Storage_Impl_VsanServiceImpl_MappingNotFound, targetMappingSsdUuid));
               // Reported and skipped; the other groups are still removed.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         // Remove mappings with one task per host
         var removeTasks = new List<ManagedObjectReference>();
         // One removal task per host; for three groups on two hosts, two tasks are started.
         foreach (var keyValuePair in equivHostDict)
         {
            var hostId = keyValuePair.Key;
            var diskMappings = keyValuePair.Value;
            if (diskMappings.Count > 0)
            {
               // Always present, because a host gets a mapping list only after its Vsan system was
               // cached above.
               var hostVsanSystem = hostIdToVsanHostSystem[hostId];
               try
               {
                  // The data migration mode goes to the removal as its maintenance spec.
                  var removeMappingTask = hostVsanSystem.RemoveDiskMapping_Task(
                     diskMappings.ToArray(),
                     GetHostMaintenanceSpec(action),
                     0);
                  // Collected as raw references and wrapped only after every host has been
                  // handled.
                  removeTasks.Add(removeMappingTask);
               }
               catch (EvteTo.Vim.VimException ex)
               {
                  // A server fault on one host stops the loop; tasks already started on earlier
                  // hosts are not returned to the caller.
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Storage_Impl_VsanService_RemoveDiskMapping_Task", ex);
               }
            }
         }

         // Result
         return removeTasks.ConvertAll(input => Utilities.GetServerTask(_client.VIClient, input, null));
      }

      /// <summary>
      /// Retrieves the available vSAN storage disk(s).
      /// </summary>
      public IEnumerable<VsanDiskInterop> GetVsanDisk(string[] canonicalName, VsanDiskGroup[] vsanDiskGroup)
      {
         // The host ids are built from the disk group argument before its emptiness check; a null
         // disk group array gives an empty list.
         var hostIds = new List<string>(Array.ConvertAll(vsanDiskGroup ?? new VsanDiskGroup[0], input => input.VMHost.Id));
         // Runs only on enumeration because this is an iterator; with no groups every host is
         // scanned, otherwise only the groups' hosts.
         var foundHostViews = !CommonUtil.HasValue(vsanDiskGroup)
            ? ViewUtils.GetAllHostViews(
               _client.StorageVimClient,
               _client.VIClient,
               new[] { "config.vsanHostConfig" },
               null)
            : ViewUtils.GetHostViewsByHostIds(
               _client.StorageVimClient,
               _client.VIClient,
               hostIds,
               new[] { "config.vsanHostConfig" },
               null);

         // Both filters are always set, to a real test or to one that accepts everything, so the
         // combined predicate below needs no null checks.
         MappingPredicate diskGroupFilter;
         MappingPredicate canonicalNamefilter;
         if (CommonUtil.HasValue(canonicalName))
         {
            // Keeps a whole group when any of its disks matches; single disks are filtered again
            // further down.
            canonicalNamefilter = (id, mapping) => CanonicalNameFilter(canonicalName, mapping);
         }
         else
         {
            // Accepts every mapping when no names were given.
            canonicalNamefilter = (id, mapping) => true;
         }

         if (CommonUtil.HasValue(vsanDiskGroup))
         {
            // Collects the cache disk Uuids of the given groups; the list is searched linearly for
            // each mapping.
            var diskGroupUuidsSet = new List<string>(Array.ConvertAll(vsanDiskGroup, input => input.Uuid));
            // A mapping belongs to a requested group when its cache disk Uuid is in the list.
            diskGroupFilter = (id, mapping) => diskGroupUuidsSet.Contains(mapping.Ssd.Uuid);
         }
         else
         {
            diskGroupFilter = (id, mapping) => true;
         }

         // Each mapping turns into an array of disks, cache disk first, so the result is a
         // sequence of arrays.
         var vsanHostDiskMapping =
            ConvertVsanMapping<VsanDiskInterop[]>(
               foundHostViews,
               ConvertMappingToVsanDisk,
               (id, mapping) => diskGroupFilter(id, mapping) && canonicalNamefilter(id, mapping));

         // Built even without names; it is only called when names were given, thanks to the
         // HasValue check below.
         Predicate<string> filterPredicate = s => PsCommonUtil.MatchAny(canonicalName, s);
         // Flattens the per-group arrays into one stream of disks.
         foreach (var sublist in vsanHostDiskMapping)
         {
            foreach (var vsanDiskInterop in sublist)
            {
               // The group-level filter kept whole groups; this drops the other disks, so names
               // ["B"] on a group S, A, B yield only B.
               if (CommonUtil.HasValue(canonicalName) && !filterPredicate(vsanDiskInterop.CanonicalName))
                  continue;
               // Disks are yielded in group order and, within a group, cache disk first.
               yield return vsanDiskInterop;
            }
         }
      }

      /// <summary>
      /// Retrieves the available vSAN storage disk(s).
      /// </summary>
      public IEnumerable<VsanDiskInterop> GetVsanDiskById(string[] ids)
      {
         // Checked at call time, because this method returns FilterStream directly instead of
         // yielding.
         if (ids == null)
            throw new ArgumentNullException("ids");
         // The empty group array makes GetVsanDisk scan all hosts; FilterStream then keeps the
         // disks whose Id is in the list.
         var vsanDiskGroupObject = new List<VsanDiskGroup>();
         // Passing null for the names turns off both canonical name filters in GetVsanDisk.
         return ViCoreCommonUtil.FilterStream(GetVsanDisk(null, vsanDiskGroupObject.ToArray()), "Id", new List<string>(ids), true);
      }

      /// <summary>
      /// Gets the list of vSAN disk(s) under the VMHost.
      /// </summary>
      /// <param name="vmhosts">
      /// VMHost MORef objects filter.
      /// </param>
      /// <param name="canonicalName">Optional filter array on Canonical Name of ScsiLun</param>
      /// <returns>List of VsanDisk</returns>
      public IEnumerable<VsanDiskInterop> GetVsanDiskByVMHost(VMHost[] vmhosts, string[] canonicalName)
      {
         // This method is an iterator, so the null check runs only on the first MoveNext, not when
         // the method is called.
         if (vmhosts == null)
            throw new ArgumentNullException("vmhosts");
         // List of HostSystem(s)
         var hostSystems = new List<HostSystem>();
         // Hosts are resolved during enumeration, one view fetch per host, before any mapping is
         // converted.
         foreach (VMHost host in vmhosts)
         {
            try
            {
               // The interop host id is used directly as the managed object reference value.
               var hostMoRef = new ManagedObjectReference(host.Id);
               // The cast is needed because ConvertVsanMapping takes HostSystem views.
               var result = (HostSystem)_client.StorageVimClient.GetView(hostMoRef, null);
               hostSystems.Add(result);
            }
            catch (Exception)
            {
               var errorMessage = Strings.Storage_Impl_VsanServiceImpl_VMHostNotFound;
               var ex = new VimException(
                   "Storage_Impl_VsanServiceImpl_VMHostNotFound", // Fully Qualified ID
                   ErrorCategory.InvalidArgument,
                   String.Format(errorMessage, host.Name));
               // Reported rather than thrown, so the remaining hosts are still searched.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         // Left null when no names are given, which ConvertVsanMapping treats as keep everything.
         MappingPredicate canonicalNameFilter;
         if (CommonUtil.HasValue(canonicalName))
         {
            // Keeps a group when any of its disks matches; the loop below narrows to matching
            // disks.
            canonicalNameFilter = (hostId, mapping) => CanonicalNameFilter(canonicalName, mapping);
         }
         else
         {
            canonicalNameFilter = null;
         }

         // The views were gathered above; the mappings are converted here only while the loop
         // below pulls from this sequence.
         var vsanHostDiskMapping = ConvertVsanMapping<VsanDiskInterop[]>(
            hostSystems,
            ConvertMappingToVsanDisk,
            canonicalNameFilter);

         // Called only when names are present, so the null case never reaches MatchAny.
         Predicate<string> filterPredicate = s => PsCommonUtil.MatchAny(canonicalName, s);
         // Each element is one group's disk array, cache disk first.
         foreach (var sublist in vsanHostDiskMapping)
         {
            foreach (var vsanDiskInterop in sublist)
            {
               // Drops disks from a kept group whose own name does not match.
               if (CommonUtil.HasValue(canonicalName) && !filterPredicate(vsanDiskInterop.CanonicalName))
                  continue;
               yield return vsanDiskInterop;
            }
         }
      }

      /// <summary>
      /// Builds one group object and one disk object per physical disk; every disk of the mapping
      /// points at that same group object.
      /// </summary>
      private VsanDiskInterop[] ConvertMappingToVsanDisk(VMHost host, VsanHostDiskMapping mapping)
      {
         var tempDiskList = new List<VsanDiskInterop>();
         // The group is built once and shared, so disks from one mapping refer to one parent
         // object.
         var diskGroup = ConvertMappingToDiskGroup(host, mapping);
         // The cache disk always comes first; InitializeDisksResultConverter and the lookups rely
         // only on Uuid and name, not position.
         tempDiskList.Add(ConvertHostScsiDiskToVsanDisk(mapping.Ssd, diskGroup));
         // Without capacity disks the result holds only the cache disk; with S plus A and B it
         // holds three disks.
         if (mapping.NonSsd != null)
         {
            foreach (HostScsiDisk nonSsdDisk in mapping.NonSsd)
               tempDiskList.Add(ConvertHostScsiDiskToVsanDisk(nonSsdDisk, diskGroup));
         }
         return tempDiskList.ToArray();
      }

      private VsanDiskInterop ConvertHostScsiDiskToVsanDisk(HostScsiDisk scsiDisk, VsanDiskGroup parentGroup)
      {
         // The null argument is passed to VsanDiskImpl as it stands; the connection id ties the
         // disk to the current session.
         return new VsanDiskImpl(parentGroup, scsiDisk, null, _client.VIClient.ConnectionId);
      }

      /// <summary>
      /// Adds a new capacity disk to an existing vSAN disk group.
      /// </summary>
      /// <param name="diskGroup">The parent disk group to add another disk to.</param>
      /// <param name="canonicalName">Canonical path of the new disk to add. No more than one value should be specified.</param>
      /// <returns>The task for adding the new disk(s).</returns>
      public TaskInterop NewVsanDisk(VsanDiskGroup diskGroup, string canonicalName)
      {
         // Get hostVsanSystem
         var hostVsanSystem = GetHostVsanSystem(diskGroup.VMHost.Id);

         // Loads config.storageInfo so the group's existing mapping can be found below.
         try
         {
            hostVsanSystem.UpdateViewData(new[] { "config.storageInfo" });
         }
         catch (EvteTo.Vim.VimException ex)
         {
            // The server fault is converted under an id specific to this call.
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_Impl_VsanService_NewVsanDisk_UpdateViewData", ex);
         }

         // Query Disks For Vsan Eligibility
         var disksMappingResult = QueryDisksForVsanEligibility(hostVsanSystem, new List<string> { canonicalName });
         // Index 0 exists because QueryDisksForVsanEligibility throws on an empty answer and only
         // one name was asked.
         var diskToAdd = disksMappingResult[0].Disk;

         // Ssd is a nullable flag; only an explicit true rejects the disk, so a missing flag lets
         // it through.
         if (diskToAdd.Ssd == true)
         {
            var generalMessage = Strings.Storage_Impl_VsanServiceImpl_DiskIsSsd;
            throw new VimException(
                "Storage_Impl_VsanServiceImpl_DiskIsSsd", // Fully Qualified ID
                ErrorCategory.InvalidArgument,
                string.Format(generalMessage, canonicalName, diskGroup.VMHost.Name));
         }

         // Config and StorageInfo are read without checks, so the refresh above must have loaded
         // them; a null mapping list means the host has no groups.
         if (hostVsanSystem.Config.StorageInfo.DiskMapping == null)
         {
            var generalMessage = Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
            throw new VimException(
                "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound", // Fully Qualified ID
                ErrorCategory.InvalidArgument,
                string.Format(generalMessage, diskGroup.Name, diskGroup.VMHost.Name));
         }

         // The group is found by its cache disk Uuid, the same key RemoveVsanDiskGroup uses.
         var originalDiskMapping = Array.Find(hostVsanSystem.Config.StorageInfo.DiskMapping,
                                              mapping => mapping.Ssd.Uuid == diskGroup.Uuid);

         // The host has groups but not this one, for example when it was removed after the group
         // object was read.
         if (originalDiskMapping == null)
         {
            var generalMessage = Strings.Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound;
            throw new VimException(
                "Storage_Impl_VsanServiceImpl_VsanDiskGroupNotFound", // Fully Qualified ID
                ErrorCategory.InvalidArgument,
                string.Format(generalMessage, diskGroup.Name, diskGroup.VMHost.Name));
         }

         // Pairing the existing cache disk with only the new disk tells the server to extend that
         // group instead of creating a new one.
         var hostDiskMapping = new VsanHostDiskMapping();
         hostDiskMapping.Ssd = originalDiskMapping.Ssd;
         hostDiskMapping.NonSsd = new[] { diskToAdd };

         // A single mapping is sent, so this task adds exactly one disk.
         ManagedObjectReference newDiskTask = hostVsanSystem.InitializeDisks_Task(new[] { hostDiskMapping });

         // Fetched after the task starts so the task info carries current host data.
         VMHostInterop updatedHost = _client.VIClient.MoService.GetMoById<VMHostInterop>(diskGroup.VMHost.Id, true);
         // The task info keeps the added disk so the result converter can return only that disk.
         var resultTask = Utilities.GetServerTask(_client.VIClient, newDiskTask,
            task => new InitializeDiskTaskInfo(updatedHost, diskToAdd));
         return resultTask;
      }

      /// <summary>
      /// Removes each given vSAN disk from its host.
      /// </summary>
      /// <param name="vsanDisk">Disk instances to remove.</param>
      /// <param name="action">Data migration mode requested by the caller.</param>
      public IEnumerable<TaskInterop> RemoveVsanDisk(VsanDisk[] vsanDisk, VsanDataMigrationMode action)
      {
         // As one operation allows to delete multiple disks, the passed parameters
         // can contain disks from multiple hosts.

         // Retrieve the host ids where disks are located
         var equivHostMap = KeyToListMapper<string, VsanDisk, VsanDisk>.CreateMap(vsanDisk, input => input.VsanDiskGroup.VMHost.Id);

         // For each host, we issue one remove call per given disk
         foreach (var hostId in equivHostMap.InternalDictionary.Keys)
         {
            // Only the Vsan system reference is needed here; no config is loaded for disk removal.
            var hostVsanSystem = GetHostVsanSystem(hostId);
            // All disks on this host, in the order the mapper grouped them.
            List<VsanDisk> vsanDisksOnHost = equivHostMap.InternalDictionary[hostId];

            // One removal task per disk rather than one per host.
            foreach (var disk in vsanDisksOnHost)
            {
               // Holds the server's view of the disk, which RemoveDisk_Task needs instead of a
               // name.
               VsanHostDiskResult[] removeDiskResults;
               ManagedObjectReference removeDiskTask;
               try
               {
                  // Looks the disk up again by canonical name to get the server's full disk
                  // object.
                  removeDiskResults = hostVsanSystem.QueryDisksForVsan(new string[] { disk.CanonicalName });
               }
               catch (EvteTo.Vim.VimException ex)
               {
                  // A lookup failure stops the whole enumeration; tasks already yielded stay with
                  // the caller.
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", ex);
               }
               // Every disk the query returned is passed on, normally just the one asked for.
               var disksToRemove = Array.ConvertAll(removeDiskResults, input => input.Disk);
               try
               {
                  // The data migration mode goes to the removal as its maintenance spec.
                  removeDiskTask = hostVsanSystem.RemoveDisk_Task(
                           disksToRemove,
                           GetHostMaintenanceSpec(action),
                           0);
               }
               catch (EvteTo.Vim.VimException ex)
               {
                  // Converted under the same error id as the lookup failure above.
                  throw _client.VIClient.ErrorService.ConvertRawServerException(
                     "Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", ex);
               }
               // Because this is an iterator, each removal starts only when the caller advances; a
               // caller that stops early never starts the rest.
               yield return Utilities.GetServerTask(_client.VIClient, removeDiskTask, null);
            }
         }
      }

      /// <summary>
      /// Mapper for the RemoveDisk_Task method.
      /// </summary>
      public bool RemoveDiskResultConverter(TaskInterop task, TaskInfo info, out object result)
      {
         // Only a result of the expected array type is inspected; anything else passes without
         // reports.
         if (info != null &&
            info.Result != null &&
            info.Result is VsanHostDiskResult[])
         {
            foreach (VsanHostDiskResult vsanHostDiskMapResult in (VsanHostDiskResult[])info.Result)
            {
               // Each failed disk is reported on its own; disks without an error add nothing.
               if (vsanHostDiskMapResult.Error != null)
               {
                  var ex = new VimException(
                     "Storage_Impl_VsanService_RemoveDiskResultConverter", // Fully Qualified ID
                     ErrorCategory.InvalidOperation,
                     vsanHostDiskMapResult.Error.LocalizedMessage);
                  // Reported, not thrown, so the remaining disks are still inspected.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }
         // Removal has no output objects, so the result is always null.
         result = null;
         // Always true, marking every RemoveDisk_Task as handled whether or not errors were found.
         return true;
      }

      /// <summary>
      /// Dispatches a finished server task to the matching converter by its server task name;
      /// taskInfo must not be null.
      /// </summary>
      public bool VsanTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task,
         TaskInfo taskInfo, out object convertedResult)
      {
         // Stays false for unknown names so the caller can treat the task as not belonging to this
         // service.
         bool isStorageTask = false;
         switch (taskInfo.Name)
         {
            // Disk group removal produces no output, so it is accepted with a null result.
            case ("RemoveDiskMapping_Task"):
               convertedResult = null;
               isStorageTask = true;
               break;
            case ("InitializeDisks_Task"):
               // May still be false when the task carries no usable task info or host.
               isStorageTask = InitializeDisksResultConverter(task, taskInfo, out convertedResult);
               break;
            case ("RemoveDisk_Task"):
               // Always true, since RemoveDiskResultConverter returns true in every case.
               isStorageTask = RemoveDiskResultConverter(task, taskInfo, out convertedResult);
               break;
            default:
               // Any other task name gets no result and false.
               convertedResult = null;
               break;
         }
         // True only for the three names above, and for InitializeDisks_Task only when its
         // converter succeeded.
         return isStorageTask;
      }
      /// <summary>
      /// Carries the refreshed host from NewVsanDiskGroup to InitializeDisksResultConverter, which
      /// returns whole groups when it sees this type.
      /// </summary>
      private class InitializeDiskGroupTaskInfo : StorageCmdletTaskInfo, CmdletTaskInfo
      {
         /// <summary>
         /// Set once in the constructor; the converter gives up when it is null.
         /// </summary>
         private readonly VMHost _vmHost;
         public VMHost VMHost { get { return _vmHost; } }
         public CmdletTaskName Name
         {
            get
            {
               return _name;
            }
         }
         /// <summary>
         /// Each instance gets its own name object with the same value.
         /// </summary>
         private readonly CmdletTaskName _name = new CmdletTaskName("InitializeDisks_Task");

         /// <summary>
         /// The host is stored as given, with no null check here.
         /// </summary>
         public InitializeDiskGroupTaskInfo(VMHost vmHost)
         {
            _vmHost = vmHost;
         }
      }
      /// <summary>
      /// Carries both the host and the added disk from NewVsanDisk, so the converter can pick that
      /// one disk out of the returned group.
      /// </summary>
      private class InitializeDiskTaskInfo : StorageCmdletTaskInfo, CmdletTaskInfo
      {
         private readonly VMHost _vmHost;
         /// <summary>
         /// Compared by Uuid against the disks built from the returned mapping.
         /// </summary>
         private readonly HostScsiDisk _diskToReturn;
         public HostScsiDisk DiskToReturn { get { return _diskToReturn; } }
         public VMHost VMHost { get { return _vmHost; } }
         public CmdletTaskName Name
         {
            get
            {
               return _name;
            }
         }
         /// <summary>
         /// Each instance gets its own name object with the same value.
         /// </summary>
         private readonly CmdletTaskName _name = new CmdletTaskName("InitializeDisk_Task");

         /// <summary>
         /// Neither argument is checked here; the converter handles a null host or disk.
         /// </summary>
         public InitializeDiskTaskInfo(VMHost vmHost, HostScsiDisk diskToReturn)
         {
            _vmHost = vmHost;
            _diskToReturn = diskToReturn;
         }
      }


      /// <summary>
      /// Converts server object views to a collection of PowerCLI objects.
      /// </summary>
      /// <typeparam name="T">The type of the PowerCLI objects it is expected to be.</typeparam>
      /// <param name="propertyFilterSpec">Property filter for the server objects.</param>
      /// <param name="properties">Properties of the server objects to be included in the created views.</param>
      private IEnumerable<T> GetViews<T>(PropertyFilterSpec[] propertyFilterSpec, params string[] properties)
         where T : ViewBase
      {
          // Chains the paged property retrieval into the view conversion; both stages are lazy, so
          // nothing is fetched until enumeration.
          return GetViews<T>(RetrieveProperties(propertyFilterSpec), properties);
      }

      private IEnumerable<RetrieveResult> RetrieveProperties(PropertyFilterSpec[] propertyFilterSpec)
      {
         // Built from the service content of the storage client on each call, so no collector is
         // kept between calls.
         var propertyCollector = new PropertyCollector(
            _client.StorageVimClient,
            _client.StorageVimClient.ServiceContent.PropertyCollector);

         // Default options leave page size to the server.
         var options = new RetrieveOptions();
         // The first page; a null answer ends the sequence without yielding anything.
         var result = propertyCollector.RetrievePropertiesEx(propertyFilterSpec, options);
         if (result != null)
         {
            yield return result;
         }
         // A token means more pages remain; the loop stops when a page comes back without one.
         while (result != null && result.Token != null)
         {
            // Each continuation uses the token from the page before it.
            result = propertyCollector.ContinueRetrievePropertiesEx(result.Token);
            yield return result;
         }
      }

      /// <summary>
      /// Converts server object views to a collection of PowerCLI objects.
      /// </summary>
      /// <typeparam name="T">The type of the PowerCLI objects it is expected to be.</typeparam>
      /// <param name="objectContentPages">The server objects' content.</param>
      /// <param name="properties">Properties of the server objects to be included in the created views.</param>
      private IEnumerable<T> GetViews<T>(IEnumerable<RetrieveResult> objectContentPages, params string[] properties)
         where T : ViewBase
      {
         // Pages are converted one at a time, so a later page is retrieved only after the caller
         // has consumed the views from earlier ones.
         foreach (var objectContent in objectContentPages)
         {
            List<ViewBase> viewList;
            try
            {
               // One GetViews call per page, with the same property list for every page.
               viewList = _client.StorageVimClient.GetViews(objectContent.Objects, properties);
            }
            catch (EvteTo.Vim.VimException ex)
            {
               // Server faults are converted under one fixed error id whatever the page.
               throw _client.VIClient.ErrorService.ConvertRawServerException(
                  "Storage_Impl_VsanService_GetViews", ex);
            }
            foreach (var view in viewList)
            {
               // The cast throws InvalidCastException if a returned view is not of type T.
               yield return (T)view;
            }
         }
      }
      #endregion Vsan

      #region not supported
      /// <summary>
      /// Throws at call time with the FeatureNotSupported resource formatted with
      /// FirstVsanSdkVersion; arguments are never read, so null input gives the same exception.
      /// </summary>
      public TaskInterop NewVsanFaultDomain(VMHost[] vmHost, string name)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same exception as the other stubs, thrown before any disk name is looked at.
      /// </summary>
      public TaskInterop AddVsanStoragePoolDisk(VMHostInterop host, string[] diskCanonicalNames, VsanStoragePoolDiskType vsanStoragePoolDiskType)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Not an iterator, so the exception surfaces when the method is called, not when the result
      /// is enumerated.
      /// </summary>
      public IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(VMHostInterop[] vmhosts, string[] diskCanonicalNames, VsanStoragePoolDiskType? vsanStoragePoolDiskType)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws at call time like the host overload above, whatever the clusters or filters.
      /// </summary>
      public IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(ClusterInterop[] clusters, string[] diskCanonicalNames, VsanStoragePoolDiskType? vsanStoragePoolDiskType)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// None of the time range or limit values are checked before the throw.
      /// </summary>
      public IEnumerable<VsanPerformanceContributorInterop> GetVsanPerformanceContributor(Cluster cluster, DateTime startTime, DateTime endTime, VsanPerfContributorEntityType entity, VsanPerfContributorMetricIdType metricId, int? entityCountLimit)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Thrown at call time; the enumerable is never created.
      /// </summary>
      public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(VMHostInterop[] vmhosts, string[] diskCanonicalNames)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same eager throw as the host overload.
      /// </summary>
      public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(ClusterInterop[] clusters, string[] diskCanonicalNames)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Unlike the implemented ById lookups, a null id array gets NotImplementedException rather
      /// than ArgumentNullException.
      /// </summary>
      public IEnumerable<VsanDirectDiskInterop> GetVsanDirectDiskById(string[] Id)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No host or disk is touched before the throw.
      /// </summary>
      public TaskInterop NewVsanDirectDisk(VMHostInterop host, string diskCanonicalNames)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The migration mode is ignored; nothing is removed.
      /// </summary>
      public List<TaskInterop> RemoveVsanDirectDisk(VsanDirectDisk[] vsanDirectDisks, ClusterInterop cluster, string purpose, VsanDataMigrationMode action)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same behavior as RemoveVsanDirectDisk.
      /// </summary>
      public List<TaskInterop> RemoveVsanDirectDiskByHostScsiDisk(HostScsiDisk[] vsanDirectDisks, ClusterInterop cluster, string purpose, VsanDataMigrationMode action)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No removal task is created; the list is never built.
      /// </summary>
      public List<TaskInterop> RemoveVsanStoragePoolDisk(VsanStoragePoolDisk[] vsanStoragePoolDisk, string purpose, VsanDataMigrationMode action)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws before reading the datastores or the remote configuration.
      /// </summary>
      public TaskInterop AddVsanRemoteDatastore(
         ClusterInterop cluster,
         DatastoreManagement.Datastore[] remoteDatastores,
         RemoteVsanServerClusterConfig remoteVsanServerClusterConfig)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same throw as the other AddVsanRemoteDatastore overload.
      /// </summary>
      public TaskInterop AddVsanRemoteDatastore(
         ClusterInterop cluster,
         VsanHCIMeshDatastore[] xvcDatastores)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws at call time; no datastore is unmounted.
      /// </summary>
      public TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, DatastoreManagement.Datastore[] remoteDatastores)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same throw as the datastore overload above.
      /// </summary>
      public TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, VsanHCIMeshDatastore[] xvcDatastores)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Not an iterator, so the throw happens at the call.
      /// </summary>
      public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomain(ClusterInterop[] cluster, VMHostInterop[] vmHost, string[] name)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// A null id array also gets NotImplementedException here.
      /// </summary>
      public IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomainById(string[] ids)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No task list is returned; the throw comes first.
      /// </summary>
      public List<TaskInterop> RemoveVsanFaultDomain(VsanFaultDomain[] faultDomain)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// None of the host arrays or the name are read.
      /// </summary>
      public TaskInterop SetVsanFaultDomain(VsanFaultDomain faultDomain, VMHost[] vmHostsToAdd, string name, VMHost[] vmHostsToRemove)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Passes the resource text unformatted, unlike the neighbouring stubs, so no version value
      /// is put into the message.
      /// </summary>
      public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(ScsiLunInterop[] scsiLuns)
      {
         throw new System.NotImplementedException(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported);
      }

      /// <summary>
      /// Same unformatted message as the ScsiLun overload.
      /// </summary>
      public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(VMHostInterop[] vmhosts)
      {
         throw new System.NotImplementedException(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported);
      }

      /// <summary>
      /// Same unformatted message as the other two overloads.
      /// </summary>
      public IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(ClusterInterop[] cluster)
      {
         throw new System.NotImplementedException(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported);
      }

      /// <summary>
      /// Thrown at call time, before any cluster is read.
      /// </summary>
      public IEnumerable<VsanClusterConfigurationInterop> GetVsanClusterConfiguration(EvteToInventory.Cluster[] cluster)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Every argument is ignored, including the two SecureString values, which this method
      /// neither reads nor disposes.
      /// </summary>
      public VsanClusterConfigurationInterop SetVsanClusterConfiguration(VsanClusterConfiguration clusterConfig, bool? enableSpaceEfficiency, bool? enableSpaceCompression, bool? allowReducedRedundancy, bool? enablePerfService, SpbmStoragePolicy statsObjectStoragePolicy, int? healthCheckIntervalMinutes, bool? enableStretchedCluster, VsanFaultDomain preferredFaultDomain, EvteToInventory.VMHost witnessHost, string witnessHostCacheDisk, string[] witnessHostCapacityDisk, string[] witnessHostStoragePoolDiskNames, bool? iscsiTargetServiceEnabled, bool? deconvergedNetConfigEnabled, string defaultNetworkInterface, int? defaultTcpPort, VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType, string defaultIncomingChapUser, SecureString defaultIncomingChapSecret, string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret, SpbmStoragePolicy storagePolicyForIscsiTargetService, string[] addSilentHealthChecks, string[] removeSilentHealthChecks, int? resyncTrafficLimitMbps, bool? _siteReadLocalityEnabled, bool? _customizedSwapObjectEnabled, bool? _guestTrimUnmap, bool? _largeClusterSupported, long? _objectRepairTimerMinutes, bool? proactiveRebalanceEnabled, int? proactiveRebalanceThreshold, VsanBaselinePreferenceType? vsanBaselinePreference, bool? fileServiceEnabled, Network fileServiceNetwork, VsanCapacityReservationState? hostRebuildReservationState, VsanCapacityReservationState? vsanOperationReservationState, VsanHealthCheckThreshold[] capacityThreshold, VsanIscsiVipConfiguration vsanIscsiVipConfig, bool? _historicalHealthEnabled, DatastoreManagement.Datastore[] mountRemoteDatastore, DatastoreManagement.Datastore[] unmountRemoteDatastore, RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, VsanHCIMeshDatastore[] mountXVCDatastore, VsanHCIMeshDatastore[] unmountXVCDatastore, DatastoreManagement.Datastore[] remoteDatastores, VsanHCIMeshDatastore[] xvcDatastores, bool? vsanStorageEnabled)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The file path is never opened.
      /// </summary>
      public void UpdateHclDatabase(string filePath)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Eager throw; the policies and clusters are not checked.
      /// </summary>
      public IEnumerable<VsanSpaceUsageInterop> GetVsanSpaceUsage(Cluster[] cluster, SpbmStoragePolicy[] storagePolicies)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Eager throw at the call.
      /// </summary>
      public IEnumerable<VsanEffectiveCapacityInterop> GetVsanEffectiveCapacity(Cluster[] cluster)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The default null host argument makes no difference; the method throws first.
      /// </summary>
      public VsanClusterHealthTestResultInterop TestVsanClusterHealth(Cluster cluster, bool useCache, int? vmCreateTimeout, VsanClusterHealthResultFilter[] filter, VsanHealthPerspectiveType perspective, VMHost[] vmHost = null)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws before any array is created.
      /// </summary>
      public VsanNetworkPerformanceTestResultInterop[] TestVsanNetworkPerformance(Cluster[] cluster, bool useCache, int? durationInSecond)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws before any timeout value is used.
      /// </summary>
      public VsanVMCreationTestResultInterop[] TestVsanVMCreation(Cluster[] cluster, int? timeout, bool useCache)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The task id is not looked up.
      /// </summary>
      public VsanStoragePerformanceTestResultInterop GetVsanStoragePerformanceResult(Cluster cluster, int count, string taskId)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No test task is started.
      /// </summary>
      public TaskInterop TestVsanStoragePerformance(Cluster cluster, int testDurationSec, SpbmStoragePolicy policy, VsanStorageWorkloadType workload)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Not an iterator, so the exception comes at the call.
      /// </summary>
      public IEnumerable<VsanResyncingComponentInterop> GetResyncingComponent(ClusterInterop[] clusters)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same eager throw as GetResyncingComponent.
      /// </summary>
      public IEnumerable<VsanResyncingOverviewInterop> GetResyncingOverview(ClusterInterop[] clusters)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The SecureString arguments are left to the caller; the method throws before reading them.
      /// </summary>
      public TaskInterop NewVsanIscsiTarget(ClusterInterop cluster, string iscsiQualifiedName, string alias, string networkName, int? tcpPort, SpbmStoragePolicyInterop storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType, string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws at call time whatever the filters.
      /// </summary>
      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTarget(ClusterInterop[] cluster, string[] names, string[] iscsiQualifiedNames)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No target is changed; the list is never built.
      /// </summary>
      public List<TaskInterop> SetVsanIscsiTarget(VsanIscsiTargetInterop[] iscsiTargets, string alias, string networkName, int? tcpPort, SpbmStoragePolicyInterop storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType, string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret, string[] addInitiators, string[] removeInitiators)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// A null id array also gets NotImplementedException here.
      /// </summary>
      public IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTargetById(string[] id)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Nothing is removed before the throw.
      /// </summary>
      public TaskInterop RemoveVsanIscsiTarget(VsanIscsiTargetInterop iscsiTargets)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The key provider and flags are never read.
      /// </summary>
      public TaskInterop UpdateVsanDiskFormatVersion(EvteToInventory.Cluster cluster, bool? allowReducedRedundancy, bool? spaceEfficiencyEnabled, bool? encryptionEnabled, KeyProvider keyProvider, bool? eraseDiskbeforeUse, bool? skipHostRemediation)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The size value is not checked or converted.
      /// </summary>
      public TaskInterop NewVsanIscsiLun(VsanIscsiTargetInterop iscsiTarget, int? lunId, string alias, decimal sizeGB, SpbmStoragePolicyInterop storagePolicy)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws at call time whatever the filter arrays.
      /// </summary>
      public IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLun(VsanIscsiTargetInterop[] iscsiTargets, ClusterInterop[] clusters, string[] names, int[] lunIds)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Eager throw, as for the other ById stubs.
      /// </summary>
      public IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLunById(string[] id)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No LUN is changed.
      /// </summary>
      public List<TaskInterop> SetVsanIscsiLun(VsanIscsiLunInterop[] iscsiLuns, string alias, decimal? lunSizeGB, int? lunId, bool? isOnline, SpbmStoragePolicyInterop storagePolicy)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws before reading the LUN.
      /// </summary>
      public TaskInterop RemoveVsanIscsiLun(VsanIscsiLunInterop iscsiLuns)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Not an iterator, so the throw is immediate.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroup(ClusterInterop[] clusters, string[] names)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Same eager throw as the other ById stubs.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroupById(string[] id)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// No group is created.
      /// </summary>
      public VsanIscsiInitiatorGroupInterop NewVsanIscsiInitiatorGroup(ClusterInterop cluster, string initiatorGroupName)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// The red and yellow values are not compared or stored.
      /// </summary>
      public VsanHealthCheckThresholdInterop NewVsanHealthCheckThreshold(bool? enabled, long redValue, long yellowValue, VsanHealthCheckThresholdTarget target)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      /// <summary>
      /// Throws before reading the cluster or the names.
      /// </summary>
      public RemoteVsanServerClusterConfigInterop NewRemoteVsanServerClusterConfig(VsanRemoteNetWorkTopologyType netWorkTopology, EvteToInventory.Cluster cluster, string clientSideName, string serverSideName)
      {
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public VsanIscsiVipConfigInterop NewVsanIscsiVipConfig(bool IscsiVipEnabled, string IPv4Address, string IPv4Gateway, string IPv4Subnet, string IPv6Address, string IPv6Gateway, string IPv6Subnet, int? VSwitchConfigVlanId, string VSwitchConfigVSwitchName, string DVSwitchUuid, string DVSwitchConfigPortGroup)
      {
         // Throws NotSupportedException instead of NotImplementedException, so callers that catch
         // only NotImplementedException will not catch this one.
         throw new System.NotSupportedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public void RemoveVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop iscsiInitiatorGroup)
      {
         // Returns nothing; the throw happens before any removal.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanIscsiInitiatorGroupInterop> SetVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop[] initiatorGroups, string[] addInitiators, string[] removeInitiators)
      {
         // Throws at call time, so the returned sequence never exists.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiTargetInterop[] iscsiTargets, VsanIscsiInitiatorGroupInterop[] initiatorGroups)
      {
         // Eager throw whatever the arrays.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public VsanIscsiInitiatorGroupTargetAssociationInterop NewVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiTargetInterop iscsiTarget, VsanIscsiInitiatorGroupInterop initiatorGroup)
      {
         // No association is created.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public void RemoveVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiInitiatorGroupTargetAssociation iscsiInitiatorGroupTargetsAssociations)
      {
         // Nothing is removed.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanStatSampleInterop> GetVsanStat(VIObjectCore[] _entity, string[] _name, DateTime _startTime, DateTime _endTime)
      {
         // Not an iterator; the time range is ignored.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public EvteTo.Vsan.Views.VsanView GetVsanView(EvteTo.Vim.ManagedObjectReference moRef)
      {
         // The reference is not resolved to a view.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop ConfigureEncryption(EvteToInventory.Cluster cluster, bool? enableEncryption, bool? eraseDisksBeforeUse, bool? allowReducedRedundancy, KeyProvider keyProvider)
      {
         // The encryption flags and key provider are ignored.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop RekeyVsanClusterEncryption(EvteToInventory.Cluster cluster, bool deepRekey, bool? allowReducedRedundancy)
      {
         // No rekey task is started.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public void AddVsanObjectToRepairQueue(EvteToInventory.Cluster cluster)
      {
         // Returns void, so the exception is the only outcome.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public void AddVsanObjectToRepairQueueByIds(string[] ids)
      {
         // A null id array gets the same exception.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanRuntimeInfoInterop> GetVsanRuntimeInfo(ClusterInterop[] cluster)
      {
         // Thrown at call time.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop StartVsanClusterRebalance(EvteToInventory.Cluster cluster)
      {
         // No rebalance task is started.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop StopVsanClusterRebalance(EvteToInventory.Cluster cluster)
      {
         // Same as StartVsanClusterRebalance.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop StartVsanRelayoutObjects(EvteToInventory.Cluster cluster)
      {
         // No task is created.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<EvteTo.Vsan.Views.ClusterPowerContext> GetVsanClusterPowerState(EvteToInventory.Cluster[] cluster)
      {
         // Not an iterator, so the throw is immediate.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop StartVsanCluster(EvteToInventory.Cluster cluster, string powerOnReasons)
      {
         // The reason text is never used.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public TaskInterop StopVsanCluster(EvteToInventory.Cluster cluster, string powerOffReason, VirtualMachine[] infraVMs)
      {
         // The listed virtual machines are not read.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanEvacuationPlanInterop> GetVsanEvacuationPlan(VIObjectCore[] entity, VsanDataMigrationMode[] dataEvacuationMode)
      {
         // The migration modes are not inspected.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanObjectInterop> GetVsanObjectById(string[] uuid)
      {
         // Eager throw for any uuid array, including null.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanObjectInterop> GetVsanObject(
         ClusterInterop[] cluster,
         VirtualMachineInterop[] vms,
         VsanDiskInterop[] disks,
         VsanStoragePoolDiskInterop[] vsanStoragePoolDisks,
         VsanObjectType[] types)
      {
         // None of the five filter arrays are read.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanComponentInterop> GetVsanComponent(
         VsanDisk[] vsanDisks,
         VsanStoragePoolDisk[] vsanStoragePoolDisk,
         VsanObject[] VsanObject)
      {
         // Thrown before any filter is applied.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public IEnumerable<VsanComponentInterop> GetVsanComponentById(string[] ids)
      {
         // Same eager throw as the other ById stubs.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public VsanEnterMaintenanceModeReportInterop GetCapacityReportOfEMM(VMHost vmhost, string evacuationMode)
      {
         // The evacuation mode string is not validated.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public VsanEnterMaintenanceModeReportInterop GetAccessbilityAndComplianceReportOfEMM(VMHost vmhost, string evacuationMode)
      {
         // Same as GetCapacityReportOfEMM.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      #endregion not supported

      #region FileService
      public VsanFileShareNetworkPermissionInterop NewVsanFileShareNetworkPermission(bool allowRoot, string ipSetOrSubnet, VsanFileShareAccessType permission)
      {
         // No permission object is built.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public VsanFileServerIPConfigInterop NewVsanFileServerIPConfig(string gateway, bool isPrimary, string ipAddress, string subnetMask, string fqdn)
      {
         // The address values are not parsed.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileShareInterop> GetVsanFileShare(ClusterInterop[] cluster, string[] nameFilters, VsanFileServiceDomainInterop[] domain)
      {
         // Not an iterator, so the exception comes at the call.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileShareInterop> GetVsanFileShareById(string[] ids)
      {
         // A null id array gets the same exception.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop NewVsanFileShare(VsanFileServiceDomainInterop fileServiceDomain, VsanFileShareNetworkPermission[] permission, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB)
      {
         // The label table and quotas are ignored.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }

      public List<TaskInterop> SetVsanFileShare(VsanFileShareInterop[] fileShares, VsanFileShareNetworkPermission[] permission, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB, string[] deleteLabelKey, bool force)
      {
         // The force flag has no effect; nothing is changed.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop RemoveVsanFileShare(VsanFileShareInterop fileShare, bool force)
      {
         // Nothing is removed.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileServiceOvfInfoInterop> GetVsanFileServiceOvfInfo()
      {
         // Thrown at call time.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<TaskInterop> AddVsanFileServiceOvf(ClusterInterop[] clusters, string[] urls)
      {
         // The urls are not read.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomain(string[] name, Cluster[] clusters, string[] DnsServerAddress, string[] DnsSuffix)
      {
         // Eager throw whatever the filters.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop NewVsanFileServiceDomain(Cluster cluster, VsanFileServerIPConfigInterop[] VsanFileServerIpConfig, string Name, string[] DnsServerAddress, string[] DnsSuffix)
      {
         // No domain is created.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomainById(string[] id)
      {
         // Same eager throw as the other ById stubs.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop SetVsanFileServiceDomain(VsanFileServiceDomainInterop VsanFileServiceDomain, string Name, VsanFileServerIPConfigInterop[] FileServerIpConfig, string[] DnsServerAddress, string[] DnsSuffix)
      {
         // Throws before reading the domain or the settings.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop NewVsanFileServiceDomain(Cluster cluster, VsanFileServerIPConfigInterop[] VsanFileServerIpConfig, string Name)
      {
         // Same throw as the five-argument overload.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public TaskInterop RemoveVsanFileServiceDomain(VsanFileServiceDomainInterop fileDomain)
      {
         // Nothing is removed.
         throw new System.NotImplementedException(string.Format(Strings.StorageImpl_VsanVimServiceImpl_FeatureNotSupported, FirstVsanSdkVersion));
      }
      public IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomain(string[] name, Cluster[] clusters)
      {
         // From here on the stubs throw NotImplementedException with its default message, without
         // the FeatureNotSupported resource text.
         throw new NotImplementedException();
      }
      public TaskInterop StartVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames)
      {
         // Default message; no disk is touched.
         throw new NotImplementedException();
      }
      public IEnumerable<VsanWipeDiskStatus> GetVsanWipeDiskStatus(VMHostInterop host, string[] diskCanonicalNames)
      {
         // Default message, thrown at call time.
         throw new NotImplementedException();
      }
      public IEnumerable<VsanAbortWipeDiskStatus> StopVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames)
      {
         // No wipe is stopped.
         throw new NotImplementedException();
      }
      public TaskInterop NewVsanFileShareSnapshot(string name, VsanFileShareInterop fileshare)
      {
         // Default message; no snapshot is taken.
         throw new NotImplementedException();
      }
      public TaskInterop RemoveVsanFileShareSnapshot(VsanFileShareSnapshotInterop fileShareSnapshot)
      {
         // Default message; nothing is removed.
         throw new NotImplementedException();
      }
      public IEnumerable<VsanFileShareSnapshotInterop> GetVsanFileShareSnapshot(VsanFileShareInterop[] fileshare, string[] names, DateTime? start, DateTime? end)
      {
         // Thrown at call time, before the date range is used.
         throw new NotImplementedException();
      }
      #endregion

      #region HCIMesh
      public IEnumerable<VsanHCIMeshDatastoreSourceInterop> GetVsanHCIMeshDatastoreSource(string[] vcHost)
      {
         // Default message, thrown at call time.
         throw new NotImplementedException();
      }
      public IEnumerable<VsanHCIMeshDatastoreInterop> GetVsanHCIMeshDatastore(VsanHCIMeshDatastoreSource[] vsanHCIMeshDatastoreSource)
      {
         // Same eager throw as GetVsanHCIMeshDatastoreSource.
         throw new NotImplementedException();
      }
      public TaskInterop NewVsanHCIMeshDatastoreSource(string user, string password, string vCHost)
      {
         // The user name and password strings are never read.
         throw new NotImplementedException();
      }
      public List<TaskInterop> RemoveVsanHCIMeshDatastoreSource(VsanHCIMeshDatastoreSource vsanHCIMeshDatastoreSource, string user, string password)
      {
         // The credentials are ignored; no task list is built.
         throw new NotImplementedException();
      }
      #endregion

      /// <summary>
      /// Builds one result from a resolved host and one raw mapping; ConvertVsanMapping calls it
      /// once per mapping that passes the filter.
      /// </summary>
      internal delegate T MappingConverter<T>(VMHostInterop host, VsanHostDiskMapping mapping);

      /// <summary>
      /// Receives the string host id and the raw mapping; returning false drops the mapping before
      /// conversion.
      /// </summary>
      internal delegate bool MappingPredicate(string vmhostId, VsanHostDiskMapping mapping);
   }
}
