using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;
using SmsServiceApi = SmsApi;
using PbmViewManagerApi = EvteTo.Spbm.Views;
using PbmServiceUtility = EvteTo.VimAutomation.Storage.Impl.V1.Utils.PbmProxyObjectHelper;
using SmsProxyObj = EvteTo.VimAutomation.Storage.Impl.V1.Utils.SmsProxyObjectHelper;
using Utilities = EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities;
using ViewApi = EvteTo.Vim;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Replication service on top of the SMS and SPBM endpoints. Every write operation groups its
   /// replication groups by VASA provider and starts one provider task per provider.
   /// </summary>
   internal class SpbmReplicationServiceImpl : SpbmReplicationService
   {
      #region Constants

      private const string PrepareFailoverOperationName = "PrepareFailover";
      private const string FailoverOperationName = "Failover";
      private const string SyncOperationName = "Sync";
      private const string ReverseReplicationOperationName = "ReverseReplication";
      private const string StartTestFailoverOperationName = "StartTestFailover";
      private const string StopTestFailoverOperationName = "StopTestFailover";
      private const string PromoteOperationName = "Promote";
      private const string QueryPointInTimeReplicaOperationName = "QueryPointInTimeReplica";

      private const string DummyReplicaName = "DummyReplicaName";

      /// <summary>
      /// Device group id used by replication groups that the provider creates automatically on the
      /// receiving side.
      /// </summary>
      private const string AutoReplicationDeviceGroupId = "ffffffff-ffff-ffff-ffff-ffffffffffff";

      /// <summary>
      /// The lowest VASA version whose providers are asked for replication groups.
      /// </summary>
      private static readonly Version VasaVersion30 = new Version(3, 0);
      #endregion

      #region Fields

      private readonly StorageClientImpl _client;
      private readonly SmsServiceApi.ManagedObjectReference _storageManager;
      private readonly PbmViewManagerApi.PbmReplicationManager _spbmReplicationManager;
      private readonly SpbmPlacementSolverServiceImpl _spbmplacementSolver;

      public SpbmReplicationServiceImpl(StorageClientImpl client,
         SmsServiceApi.ManagedObjectReference storageManager,
         PbmViewManagerApi.PbmReplicationManager replicationManager,
         SpbmPlacementSolverServiceImpl placementSolver)
      {
         _client = client;
         _storageManager = storageManager;
         _spbmReplicationManager = replicationManager;
         _spbmplacementSolver = placementSolver;
      }

      #endregion

      #region IReplicationServiceProvider implementation

      /// <summary>
      /// Get the replication fault domains based on their name.
      /// </summary>
      /// <param name="name">Names of the fault domains.</param>
      /// <param name="providers">VasaProvider instances to filter the existing fault domains.</param>
      /// <returns>Replication fault domains matching the specified name.</returns>
      public IEnumerable<SpbmFaultDomainInterop> GetSpbmFaultDomain(string[] name, VasaProvider[] providers)
      {
         // Giving providers changes the fault behaviour: a per-provider query reports faults and
         // goes on, while the unfiltered query throws.
         var result = CommonUtil.HasValue(providers) ? GetFaultDomainByProvider(providers) : GetFaultDomain();

         if (name != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Name", name, false);
         }

         return result;
      }

      /// <summary>
      /// Get the replication fault domains filtered by Id.
      /// </summary>
      /// <param name="id">Ids of the fault domains.</param>
      /// <returns>Replication fault domains matching the specified ID.</returns>
      public IEnumerable<SpbmFaultDomainInterop> GetSpbmFaultDomainById(string[] id)
      {
         var result = GetFaultDomain();

         if (id != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Id", id, false);
         }

         return result;
      }

      private IEnumerable<SpbmFaultDomainInterop> GetFaultDomainByProvider(VasaProvider[] providers)
      {
         foreach (var provider in providers)
         {
            SmsServiceApi.FaultDomainFilter filter = new SmsServiceApi.FaultDomainFilter
            {
               providerId = ((VasaProviderImpl) provider).ProviderUid
            };

            SmsServiceApi.FaultDomainId[] faultDomains;
            try
            {
               SmsServiceApi.QueryFaultDomainRequestType requestValue = new SmsServiceApi.QueryFaultDomainRequestType();
               requestValue._this = _storageManager;
               requestValue.filter = filter;

               faultDomains = _client.SmsServiceProxy.QueryFaultDomain(new SmsServiceApi.QueryFaultDomainRequest(requestValue)).QueryFaultDomainResponse1;
            }
            catch (FaultException ex)
            {
               VimException.VimException ve = SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_FDFault", _client.VIClient.ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               // One failing provider is reported and skipped so that fault domains from the
               // others are still returned.
               continue;
            }

            if (CommonUtil.IsEmpty(faultDomains))
            {
               continue;
            }

            foreach (SmsServiceApi.FaultDomainInfo faultDomainInfo in faultDomains)
            {
               yield return SmsProxyObj.GetFaultDomainFromProxy(_client, faultDomainInfo, provider);
            }
         }
      }

      /// <summary>
      /// Gets the list of all replication fault domains.
      /// </summary>
      /// <returns>Replication fault domains.</returns>
      private IEnumerable<SpbmFaultDomainInterop> GetFaultDomain()
      {
         Dictionary<string, VasaProvider> providers = new Dictionary<string, VasaProvider>();

         SmsServiceApi.FaultDomainId[] faultDomains;
         try
         {
            SmsServiceApi.QueryFaultDomainRequestType requestValue = new SmsServiceApi.QueryFaultDomainRequestType();
            requestValue._this = _storageManager;

            faultDomains = _client.SmsServiceProxy.QueryFaultDomain(new SmsServiceApi.QueryFaultDomainRequest(requestValue)).QueryFaultDomainResponse1;
         }
         catch (FaultException ex)
         {
            // The unfiltered query has no provider to skip, so its fault throws to the caller.
            // Because this method is an iterator, the throw happens on the first enumeration, not
            // at the call.
            throw SmsProxyObj.ConvertFaultExceptionToViError(
               ex, "Storage_Impl_ReplicationServiceImpl_FDFault", _client.VIClient.ConnectionId);
         }

         if (CommonUtil.IsEmpty(faultDomains))
         {
            yield break;
         }

         foreach (SmsServiceApi.FaultDomainInfo faultDomainInfo in faultDomains)
         {
            VasaProvider provider;
            // One VasaProvider object is shared by all fault domains of the same provider, keyed
            // by the provider reference's value.
            if (!providers.TryGetValue(faultDomainInfo.provider.Value, out provider))
            {
               provider = new VasaProviderImpl(
                  Utilities.GetIdByTypeAndValue(faultDomainInfo.provider.type, faultDomainInfo.provider.Value),
                  _client.VIClient.ConnectionId, false);
               providers.Add(faultDomainInfo.provider.Value, provider);
            }
            yield return SmsProxyObj.GetFaultDomainFromProxy(_client, faultDomainInfo, provider);
         }
      }

      /// <summary>Get the replication group(s) based on name(s), fault domain(s), provider(s) and failover flag.</summary>
      /// <param name="name">The name(s) of the replication group to be returned. Wildcards are permitted.</param>
      /// <param name="faultDomains">The replication fault domain on which the replication group should be returned from.</param>
      /// <param name="providers">The VasaProvider instances.</param>
      /// <param name="isFailedOver">Flag to indicate whether the replication group is failedover or not.</param>
      /// <returns>Replication group matching name on the given fault domain.</returns>
      public IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroup(string[] name,
         SpbmFaultDomain[] faultDomains, VasaProvider[] providers, bool isFailedOver = false)
      {
         var result = GetSpbmReplicationGroupByProvider(faultDomains, providers, isFailedOver);
         if (name != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Name", name, false);
         }
         return result;
      }

      /// <summary>Get the replication group based on the fault domain, providers and failover flag.</summary>
      /// <param name="faultDomains">The replication fault domain on which the replication group should be returned from.</param>
      /// <param name="providers">The VasaProvider instances.</param>
      /// <param name="isFailedOver">Flag to indicate whether the replication group is failedover or not.</param>
      /// <returns>Replication group matching name on the given fault domain.</returns>
      internal IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupByProvider(
         SpbmFaultDomain[] faultDomains, VasaProvider[] providers, bool isFailedOver = false)
      {
         // Resolve all providers for whom we need to look up the groups
         HashSet<VasaProvider> providerSet = new HashSet<VasaProvider>();
         var faultDomainLookedUp  = new List<SpbmFaultDomain>();
         // With no providers given, the set of providers is built from the fault domains: either
         // the ones the caller gave or all the fault domains known to the storage manager. With
         // providers given, exactly those providers are queried, and the fault domains are used
         // only for the group mapping.
         if (providers.IsEmpty())
         {
            if (faultDomains.IsEmpty())
            {
               // This enumeration throws when the unfiltered fault-domain query faults.
               faultDomainLookedUp.AddRange(GetSpbmFaultDomain(null, null));
            }
            else
            {
               faultDomainLookedUp.AddRange(faultDomains);
            }

            foreach (SpbmFaultDomain fd in faultDomainLookedUp)
            {
               providerSet.Add(fd.VasaProvider);
            }
         }
         else
         {
            if (faultDomains.IsEmpty())
            {
               faultDomainLookedUp.AddRange(GetSpbmFaultDomain(null, providers));
            }
            else
            {
               faultDomainLookedUp.AddRange(faultDomains);
            }

            foreach (VasaProvider provider in providers)
            {
               providerSet.Add(provider);
            }
         }

         foreach (VasaProvider provider in providerSet)
         {
            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);
            SmsServiceApi.GroupOperationResult[] results = null;
            Version vasaVersion = null;

            try
            {
               // Any string that Version cannot parse throws here, and the catch below does not
               // handle that.
               vasaVersion = new Version(provider.VasaVersion);
               // Only providers that advertise the replication-group profile and VASA 3.0 or later
               // are queried. Every other provider is skipped without an error.
               if (provider.SupportedProviderProfile.Contains(VasaProviderProfileType.ReplicationGroup)
                  && vasaVersion >= VasaVersion30)
               {
                  var requestBody = new SmsServiceApi.QueryReplicationGroupRequestType();
                  requestBody._this = providerRef;
                  var response = _client.SmsServiceProxy.QueryReplicationGroup(new SmsServiceApi.QueryReplicationGroupRequest(requestBody));
                  results = response.QueryReplicationGroupResponse1;
                  if (results.IsEmpty())
                  {
                     // A provider with no groups contributes nothing, and the loop goes on to the
                     // next provider.
                     continue;
                  }

                  // A first result that is not a success result means the unfiltered query was
                  // rejected. The group ids from those error results are sent back as an explicit
                  // id list so that the provider can return a per-group error that names a usable
                  // batch size.
                  if (!(results[0] is SmsServiceApi.QueryReplicationGroupSuccessResult))
                  {
                     // This is the case in which the query was too long and was rejected.
                     // We need to check the exception type and in case of TooManyIdsFault
                     // to adjust the pagesize and rerun the method.
                     requestBody.groupId = Array.ConvertAll(results, res => res.groupId);
                     response = _client.SmsServiceProxy.QueryReplicationGroup(new SmsServiceApi.QueryReplicationGroupRequest(requestBody));
                     results = response.QueryReplicationGroupResponse1;
                     bool isTooLargeOperation = false;
                     // Starts at 1 so that the batch loop still advances if the out value is left
                     // at its default. GetMaxBatchSizeFromMethodFault overwrites it whenever it
                     // reports a too-large operation.
                     long maxBatchSize = 1;
                     foreach (var item in results)
                     {
                        if (item is SmsServiceApi.GroupErrorResult)
                        {
                           // If this is possible, use the suggested max batch size in case of TooManyIdsFault.
                           isTooLargeOperation = SmsProxyObj.GetMaxBatchSizeFromMethodFault(((SmsServiceApi.GroupErrorResult)item).error, out maxBatchSize);
                           if (isTooLargeOperation)
                           {
                              break;
                           }
                        }
                     }

                     // When no error result carries a batch size, the results of the explicit-id
                     // query are passed on as they stand, error results included.
                     if (isTooLargeOperation)
                     {
                        // Get all the ID of the replication groups from the list.
                        SmsServiceApi.ReplicationGroupId[] foundConnectedReplicaGroups = Array.ConvertAll(results, res => res.groupId);

                        // Create storage of all replication groups.
                        var summaryResult = new List<SmsServiceApi.GroupOperationResult>();

                        // Walks the ids in windows of maxBatchSize. For example, 7 ids with a
                        // batch size of 3 give the requests [0..2], [3..5] and [6], and the last
                        // window shrinks to Length - fromIndex = 1.
                        long fromIndex = 0;
                        // While the whole operation isn't done in blocks of size maxBatchSize.
                        while (fromIndex < foundConnectedReplicaGroups.Length)
                        {
                           long currentBatchSize;
                           if (fromIndex + maxBatchSize <= foundConnectedReplicaGroups.Length)
                           {
                              currentBatchSize = maxBatchSize;
                           }
                           else
                           {
                              currentBatchSize = (foundConnectedReplicaGroups.Length - fromIndex);
                           }
                           
                           // The long offsets are narrowed to int for ArraySegment. This holds
                           // only while the id count and the batch size stay inside the int range.
                           requestBody.groupId = new ArraySegment<SmsServiceApi.ReplicationGroupId>(foundConnectedReplicaGroups, (int)fromIndex, (int)currentBatchSize).ToArray();
                           response = _client.SmsServiceProxy.QueryReplicationGroup(new SmsServiceApi.QueryReplicationGroupRequest(requestBody));

                           summaryResult.AddRange(response.QueryReplicationGroupResponse1);
                           // This advances by the full batch size even after a short last window.
                           // That is harmless, because fromIndex then reaches or passes Length and
                           // the loop stops.
                           fromIndex += maxBatchSize;
                        }
                        results = summaryResult.ToArray();
                     }
                  }
               }
               else
               {
                  continue;
               }
            }
            catch (FaultException ex)
            {
               // A fault from one provider is reported, and the loop goes on with the remaining
               // providers, so a single failing provider does not hide the groups of the others.
               var ve = SmsProxyObj.ConvertFaultExceptionToViError(
                     ex, "Storage_Impl_ReplicationServiceImpl_RGFault", _client.VIClient.ConnectionId, provider);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            // The looked-up fault domains are passed along so that each group can be matched to
            // its fault domain object.
            var groups = SmsProxyObj.GetReplicationGroupFromGroupResult(_client, results, isFailedOver, faultDomainLookedUp);
            foreach (var group in groups)
            {
               yield return group;
            }
         }
      }

      /// <summary>Get the replication group based on ids.</summary>
      /// <returns>Replication group matching name on the given fault domain.</returns>
      public IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupById(string[] ids)
      {
         var result = GetSpbmReplicationGroup(null, null, null);
         if (ids != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Id", ids, false);
         }

         return result;
      }

      /// <summary>
      /// Get the ReplicationGroup by Onject (Virtual Machines,Virtual disks, etc.)
      /// </summary>
      /// <param name="entities">the VMs,VDs,etc.</param>
      /// <returns>a filtered streams of all ReplicationGroups servicing at least one of the input objects.</returns>
      public IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupByEntity(VIObject[] entities)
      {
         var objs = new List<PbmViewManagerApi.PbmServerObjectRef>(entities.Length);
         foreach (var entity in entities)
         {
            // In case of hard disk we need to extract its vm id.
            string moRef;
            if (entity is HardDisk)
            {
               // Hard disk ids have the form "<vm id>/<disk key>". Cutting at the last slash
               // leaves the owning VM's id, for example "VirtualMachine-vm-12/2000" becomes
               // "VirtualMachine-vm-12".
               var index = entity.Id.LastIndexOf('/');
               moRef = entity.Id.Remove(index);
            }
            else
            {
               moRef = entity.Id;
            }

            // Create a dummy moref structure to call GetView.
            string objType;
            string objValue;
            MoHelper.GetTypeAndValueById(moRef, out objType, out objValue);
            ViewApi.ManagedObjectReference moref = new ViewApi.ManagedObjectReference()
            {
               Type = objType,
               Value = objValue
            };

            try
            {
               // If we have proper rights to fetch the object, add it to the list for which we will query.
               var vmView = (ViewApi.VirtualMachine)_client.StorageVimClient.GetView(moref, null);
            }
            catch (Exception)
            {
               string msg = Impl.Resources.Strings.Storage_Impl_ReplicationServiceImpl_VMDoesNotExist;
               VimException.VimException ve = new VimException.VimException(
                  "Storage_Impl_ReplicationServiceImpl_VMDoesNotExist",
                  ErrorCategory.InvalidArgument, string.Format(msg, entity.Name),
                  VimExceptionSeverity.ImpossibleToRecover);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            objs.Add(PbmServiceUtility.GetProxyFromServerObject(entity));
         }

         PbmViewManagerApi.PbmQueryReplicationGroupResult[] replicationGroups;
         try
         {
            replicationGroups = _spbmReplicationManager.PbmQueryReplicationGroups(objs.ToArray());
         }
         catch (FaultException ex)
         {
            throw PbmServiceUtility.ConvertFaultExceptionToViError(
               ex, "Storage_Impl_ReplicationServiceImpl_RGFault", _client.VIClient.ConnectionId);
         }

         if (CommonUtil.IsEmpty(replicationGroups))
         {
            yield break;
         }

         var groupIds = new List<string>();
         foreach (PbmViewManagerApi.PbmQueryReplicationGroupResult replicationGroup in replicationGroups)
         {
            // Results for objects that are not in any replication group carry no group id and are
            // skipped.
            if (replicationGroup.ReplicationGroupId == null)
            {
               continue;
            }

            groupIds.Add(PbmServiceUtility.GetReplicationGroupIdFromProxy(
               replicationGroup.ReplicationGroupId));
         }

         // Group ids are resolved by listing all groups and filtering. With an empty list of ids,
         // the filter is expected to match nothing.
         foreach (var group in GetSpbmReplicationGroupById(groupIds.ToArray()))
         {
            yield return group;
         }
      }

      /// <summary>
      /// Get a stream of all replication groups connected to the given profile ID and filtered by the given label of the group.
      /// </summary>
      /// <param name="name">Name (label) of the replication group to be returned.</param>
      /// <param name="datastore">Datastore.</param>
      /// <param name="storagePolicy">The storage policy</param>
      /// <returns>A stream of all connected replication groups matching the given case insensitive label.</returns>
      public IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupByPolicy(string[] name, DatastoreInterop[] datastore, SpbmStoragePolicy storagePolicy)
      {
         // Group ids come from the placement solver for the given datastores and policy. If it
         // finds none, the lookup by id returns no groups.
         var groupIds = _spbmplacementSolver.GetReplicationGroupId(datastore, storagePolicy.Id);
         var result = GetSpbmReplicationGroupById(groupIds.ToArray());
         if (name != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Name", name, false);
         }

         return result;
      }

      /// <summary>
      /// Synchronizes the replication groups.
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances.</param>
      /// <param name="replicaName">Name of the replica</param>
      /// <returns>List of synchronization tasks</returns>
      public List<TaskInterop> SyncReplicationGroup(SpbmReplicationGroup[] replicationGroups, string replicaName)
      {
         // Despite the name, only target groups pass through here, and source groups are reported
         // and skipped.
         var providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: SyncOperationName);
         var taskList = new List<TaskInterop>();
         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;

            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);
            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.SyncReplicationGroupRequestType requestBody = new SmsServiceApi.SyncReplicationGroupRequestType();
               requestBody._this = providerRef;
               requestBody.groupId = repgroups.ConvertAll(rg => SmsProxyObj.GetProxyFromReplicationGroupId(rg.Id)).ToArray();
               requestBody.pitName = replicaName;
               taskRef = _client.SmsServiceProxy.SyncReplicationGroup_Task(new SmsServiceApi.SyncReplicationGroup_TaskRequest(requestBody)).SyncReplicationGroup_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               // A fault from any provider aborts the whole call, and the tasks already started
               // for earlier providers are not returned.
               throw SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ReplicationSyncFailed", _client.VIClient.ConnectionId, provider);
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new SyncReplicationGoupTaskInfo(repgroups, provider);
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>Get the associated vVol IDs from the ReplicationGroup</summary>
      /// <param name="replicationGroup">ReplicationGroup</param>
      /// <returns>A list ofvVol IDs.associated with the replication group.</returns>
      private List<string> GetVvolIdFromReplicationGroup(SpbmReplicationGroup replicationGroup)
      {
         var vvolIdList = new List<string>();
         if (replicationGroup == null)
            return vvolIdList;

         // Find the extension data for this object
         var foundReplicationGroup =
            GetSpbmReplicationGroupByProvider(new[] { replicationGroup.FaultDomain }, new[] { replicationGroup.FaultDomain.VasaProvider }, false)
               .FirstOrDefault(rg => rg.Id == replicationGroup.Id);
         if (foundReplicationGroup != null && foundReplicationGroup.IsSourceGroup)
         {
            var srcExtensionData = (SmsServiceApi.SourceGroupInfo)((SpbmReplicationGroupImpl) foundReplicationGroup).ExtensionData;
            if (srcExtensionData.memberInfo == null)
               return vvolIdList;
            foreach (SmsServiceApi.SourceGroupMemberInfo srcMemberInfo in srcExtensionData.memberInfo)
            {
               // Only members that are vVols contribute ids. Other device types are skipped.
               if (srcMemberInfo.deviceId is SmsServiceApi.VVolId)
               {
                  var deviceId = srcMemberInfo.deviceId as SmsServiceApi.VVolId;
                  vvolIdList.Add(deviceId.id);
               }
            }
         }
         return vvolIdList;
      }

      /// <summary>
      /// Get the properties of the VM
      /// </summary>
      /// <param name="property">The property to select</param>
      /// <returns>The properties of the vm</returns>
      private ViewApi.ObjectContent[] GetVirtualMachineProperties(string property)
      {
         var objectSpec = new ViewApi.ObjectSpec();
         objectSpec.Obj = _client.StorageVimClient.ServiceContent.RootFolder;
         objectSpec.Skip = false;
         var tSpec1 = new ViewApi.TraversalSpec();
         objectSpec.SelectSet = new ViewApi.SelectionSpec[] { tSpec1 };
         tSpec1.Name = "traverseFolders";
         tSpec1.Path = "childEntity";
         tSpec1.Skip = true;
         tSpec1.Type = "Folder";

         var tSpec2 = new ViewApi.TraversalSpec()
         {
            Path = "hostFolder",
            Skip = true,
            Type = "Datacenter",
            SelectSet = new ViewApi.SelectionSpec[] { new ViewApi.SelectionSpec() { Name = "traverseFolders" } },
         };
         var tSpec4 = new ViewApi.TraversalSpec();
         var tSpec3 = new ViewApi.TraversalSpec()
         {
            Path = "host",
            Skip = true,
            Type = "ComputeResource",
            SelectSet = new ViewApi.TraversalSpec[] { tSpec4 }
         };
         tSpec4.Path = "vm";
         tSpec4.Skip = false;
         tSpec4.Type = "HostSystem";
         // Folders are traversed recursively, and the traversal branches into datacenters, compute
         // resources and hosts. Only the objects reached through host "vm" are kept (Skip false),
         // so this collects the VMs registered on hosts.
         tSpec1.SelectSet = new ViewApi.SelectionSpec[] { tSpec4, tSpec3, tSpec2, new ViewApi.SelectionSpec() { Name = "traverseFolders" } };

         var pSpec = new ViewApi.PropertySpec
         {
            Type = "VirtualMachine",
            PathSet = new[] { property }
         };

         var fSpec = new ViewApi.PropertyFilterSpec
         {
            ObjectSet = new[] { objectSpec },
            PropSet = new[] { pSpec }
         };

         var pc = new ViewApi.PropertyCollector(_client.StorageVimClient, _client.StorageVimClient.ServiceContent.PropertyCollector);

         return pc.RetrieveProperties(new[] { fSpec });
      }

      /// <summary>
      /// Gets the associated virtual machine for provided replication group.
      /// </summary>
      /// <param name="replicationGroup">Provided replication group object</param>
      internal IEnumerable<VirtualMachine> GetAssociatedVirtualMachine(SpbmReplicationGroup replicationGroup)
      {
         // Get virtual machine
         var objectcontents = GetVirtualMachineProperties("config.vmStorageObjectId");

         // Get vvol-ids from replication-group (source)
         var vvolIdList = GetVvolIdFromReplicationGroup(replicationGroup);

         var vmMorefList = new List<string>();

         foreach (ViewApi.ObjectContent objContent in objectcontents)
         {
            if (objContent.PropSet == null)
               continue;
            // Contains<object> compares the boxed property value with the ids by equality. That
            // matches only when the value is a string equal to an id.
            if (objContent.PropSet.Any(p => p.Name == "config.vmStorageObjectId" && vvolIdList.Contains<object>(p.Val)))
            {
               vmMorefList.Add(objContent.Obj.ToString());
            }
         }

         // Returning early keeps the inventory lookup from being called with an empty id list,
         // which might otherwise return every VM.
         if (vmMorefList.Count == 0)
            yield break;

         // Get the virtual machines by their ids
         var vms = _client.VIClient.InventoryService.GetVMStream(vmMorefList.ToArray());
         foreach (var  vm in vms)
         {
            yield return vm;
         }
      }

       /// <summary>
      /// Gets the virtual disk for provided replication group.
      /// </summary>
      /// <param name="replicationGroup">Provided replication group object</param>
      internal IEnumerable<HardDisk> GetAssociatedHardDisk(SpbmReplicationGroup replicationGroup)
      {
         // Get the devices of all virtual machines
         var objectcontents = GetVirtualMachineProperties("config.hardware.device");

         var vvolIdList = GetVvolIdFromReplicationGroup(replicationGroup);

         // Since reverseLookup is not cached for the sms replicas, we need to
         // look up the virtual disks that uses the source vvolids
         var configDevicesMap = new Dictionary<string, List<int>>();

         foreach (ViewApi.ObjectContent objCont in objectcontents)
         {
            if (objCont.PropSet == null)
            {
               continue;
            }

            foreach (ViewApi.DynamicProperty objContProperty in objCont.PropSet)
            {
               if (objContProperty != null && objContProperty.Val != null && objContProperty.Val is ViewApi.VirtualDevice[])
               {
                  var virtualMachinesDevices = objContProperty.Val as ViewApi.VirtualDevice[];
                  if (CommonUtil.IsEmpty(virtualMachinesDevices))
                  {
                     continue;
                  }
                  foreach (var disk in virtualMachinesDevices)
                  {
                     if (disk is ViewApi.VirtualDisk)
                     {
                        if (disk.Backing is ViewApi.VirtualDeviceFileBackingInfo)
                        {
                           var vvolBackingInfo = disk.Backing as ViewApi.VirtualDeviceFileBackingInfo;
                           // A disk belongs to the group when its backing object id is one of the
                           // group's source vVol ids.
                           if (vvolIdList.Contains(vvolBackingInfo.BackingObjectId))
                           {
                              var vmId = objCont.Obj.ToString();
                              List<int> diskIdList;
                              if (!configDevicesMap.TryGetValue(vmId, out diskIdList))
                              {
                                  diskIdList = new List<int>();
                                 configDevicesMap[vmId] = diskIdList;
                              }

                              diskIdList.Add(disk.Key);

                              // Need to look up a disk object with VM and Hard-disk ids
                           }
                        }
                     }
                  }
               }
            }
         }
         // With no matching disks, the inventory and disk lookups are not made.
         if (configDevicesMap.Keys.Count == 0)
         {
            yield break;
         }

         var vms = _client.VIClient.InventoryService.GetVM(configDevicesMap.Keys.ToArray());

         var diskIds = new List<string>();
         foreach (var key in configDevicesMap.Keys.ToArray())
         {
            foreach (var value in configDevicesMap[key].ToArray())
            {
               // Builds hard disk ids in the same "<vm id>/<disk key>" form that the entity lookup
               // above takes apart.
               var diskId = string.Format("{0}/{1}", key,value);
               diskIds.Add(diskId);
            }
         }

         var hardDisks = _client.VIClient.VirtualDeviceService.GetVirtualHardDisk(vms.ConvertAll(vm => vm.Uid), null, diskIds.ToArray());

         foreach (var item in hardDisks)
         {
            yield return item;
         }
      }

      /// <summary>
      /// Prepare for failover
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances</param>
      /// <returns>Task interop object</returns>
      public List<TaskInterop> PrepareReplicationGroupFailover(SpbmReplicationGroup[] replicationGroups)
      {
         if (replicationGroups == null)
         {
            throw new ArgumentNullException("replicationGroups");
         }

         // Preparing for failover is the only operation here that runs on source groups.
         var providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: true, onlyTargetGroup: false, operationName: PrepareFailoverOperationName);
         var taskList = new List<TaskInterop>();
         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;
            var repGroupIds = repgroups.ConvertAll(p => SmsProxyObj.GetProxyFromReplicationGroupId(p.Id));
            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.PrepareFailoverReplicationGroupRequestType requestBody = new SmsServiceApi.PrepareFailoverReplicationGroupRequestType();
               requestBody._this = SmsProxyObj.ConvertToMoRef(provider.Id);
               requestBody.groupId = repGroupIds.ToArray();
               taskRef = _client.SmsServiceProxy.PrepareFailoverReplicationGroup_Task(new SmsServiceApi.PrepareFailoverReplicationGroup_TaskRequest(requestBody)).PrepareFailoverReplicationGroup_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               throw SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ErrorPreparingFailover", _client.VIClient.ConnectionId, provider);
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new PrepareFailoverCmdletTaskInfo();
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Performs failover.
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances.</param>
      /// <param name="isPlanned">Boolean flag indicating true if planned failover false if unplanned failover</param>
      /// <param name="checkOnly">Boolean flag invoke check consistency</param>
      /// <param name="pointInTimeReplica">Point in time replica to which failover is invoked</param> 
      /// <returns>Task interop object</returns>
      public List<TaskInterop> FailoverReplicationGroup(SpbmReplicationGroup[] replicationGroups,
         bool isPlanned, bool checkOnly, SpbmPointInTimeReplica[] pointInTimeReplica)
      {
         if (replicationGroups == null)
         {
            throw new ArgumentNullException("replicationGroups");
         }

         var providerToGroupMap = GetProviderToGroupMap(
            replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: FailoverOperationName);
         var taskList = new List<TaskInterop>();

         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;
            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);

            var replicationGroupDataList = new List<SmsServiceApi.ReplicationGroupData>();
            foreach (SpbmReplicationGroup repGroup in repgroups)
            {
               SmsServiceApi.ReplicationGroupId repGroupIdType = SmsProxyObj.GetProxyFromReplicationGroupId(repGroup.Id);
               SmsServiceApi.ReplicationGroupData failoverData = new SmsServiceApi.ReplicationGroupData { groupId = repGroupIdType };

               // With no replicas given, pitId stays unset, and the provider chooses the replica
               // point itself.
               if (pointInTimeReplica != null)
               {
                  try
                  {
                     // SingleOrDefault throws InvalidOperationException when two replicas name the
                     // same group. That case is reported as an error, and the group is then left
                     // out of the failover request entirely, not sent without a replica.
                     SpbmPointInTimeReplica srcPitReplica = pointInTimeReplica.SingleOrDefault(pit => pit.ReplicationGroup.Id == repGroup.Id);
                     if (srcPitReplica != null)
                     {
                        failoverData.pitId = new SmsServiceApi.PointInTimeReplicaId { id = srcPitReplica.Id };
                     }
                  }
                  catch (InvalidOperationException)
                  {
                     // Already handled by calling method
                     var ex = new VimException.VimException(
                        "StorageImpl_ReplicationServiceImpl_MultipleReplicaSpecified",
                        ErrorCategory.InvalidArgument,
                        string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_MultipleReplicaSpecified, repGroup.Id),
                        VimExceptionSeverity.ImpossibleToRecover,
                        connectionId: _client.VIClient.ConnectionId);

                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                     continue;
                  }
               }

               replicationGroupDataList.Add(failoverData);
            }

            SmsServiceApi.FailoverParam failoverParam = new SmsServiceApi.FailoverParam
            {
               isPlanned = isPlanned,
               checkOnly = checkOnly,
               replicationGroupsToFailover = replicationGroupDataList.ToArray()
            };

            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.FailoverReplicationGroupRequestType requestBody = new SmsServiceApi.FailoverReplicationGroupRequestType();
               requestBody._this = providerRef;
               requestBody.failoverParam = failoverParam;
               taskRef = _client.SmsServiceProxy.FailoverReplicationGroup_Task(new SmsServiceApi.FailoverReplicationGroup_TaskRequest(requestBody)).FailoverReplicationGroup_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               // Unlike sync and reverse replication, a fault here is reported per provider, and
               // the other providers still get their tasks.
               VimException.VimException ve = SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ErrorPreparingFailover", _client.VIClient.ConnectionId, provider);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new FailoverReplicationGroupTaskInfo(isPlanned, checkOnly, "FailoverReplicationGroup");
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Starts test failover on replication group(s).
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances.</param>
      /// <param name="isPlanned">Boolean flag indicating true if planned failover false if unplanned failover</param>
      /// <param name="checkOnly">Boolean flag invoke check consistency</param>
      /// <param name="pointInTimeReplica">Point in time replica to which failover is invoked</param>
      /// <returns>Task interop object</returns>
      public List<TaskInterop> StartTestFailoverReplicationGroup(SpbmReplicationGroup[] replicationGroups,
         bool isPlanned, bool checkOnly, SpbmPointInTimeReplica[] pointInTimeReplica)
      {
         if (replicationGroups == null)
         {
            throw new ArgumentNullException("replicationGroups");
         }

         var providerToGroupMap = GetProviderToGroupMap(
            replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: StartTestFailoverOperationName);
         var taskList = new List<TaskInterop>();

         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;
            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);

            var replicationGroupDataList = new List<SmsServiceApi.ReplicationGroupData>();
            foreach (SpbmReplicationGroup repGroup in repgroups)
            {
               SmsServiceApi.ReplicationGroupId repGroupIdType = SmsProxyObj.GetProxyFromReplicationGroupId(repGroup.Id);
               SmsServiceApi.ReplicationGroupData replicationGroupData = new SmsServiceApi.ReplicationGroupData { groupId = repGroupIdType };

               if (pointInTimeReplica != null)
               {
                  try
                  {
                     // Behaves the same way as in FailoverReplicationGroup: a group that has
                     // several matching replicas is reported and dropped from the request.
                     SpbmPointInTimeReplica srcPitReplica = pointInTimeReplica.SingleOrDefault(pit => pit.ReplicationGroup.Id == repGroup.Id);
                     if (srcPitReplica != null)
                     {
                        replicationGroupData.pitId = new SmsServiceApi.PointInTimeReplicaId { id = srcPitReplica.Id };
                     }
                  }
                  catch (InvalidOperationException)
                  {
                     // Already handled by calling method
                     var ex = new VimException.VimException(
                        "StorageImpl_ReplicationServiceImpl_MultipleReplicaSpecified",
                        ErrorCategory.InvalidArgument,
                        string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_MultipleReplicaSpecified, repGroup.Id),
                        VimExceptionSeverity.ImpossibleToRecover,
                        connectionId: _client.VIClient.ConnectionId);

                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                     continue;
                  }
               }

               replicationGroupDataList.Add(replicationGroupData);
            }

            SmsServiceApi.TestFailoverParam testFailoverParam = new SmsServiceApi.TestFailoverParam
            {
               isPlanned = isPlanned,
               checkOnly = checkOnly,
               replicationGroupsToFailover = replicationGroupDataList.ToArray()
            };

            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.TestFailoverReplicationGroupStartRequestType requestBody = new SmsServiceApi.TestFailoverReplicationGroupStartRequestType();
               requestBody._this = providerRef;
               requestBody.testFailoverParam = testFailoverParam;
               taskRef = _client.SmsServiceProxy.TestFailoverReplicationGroupStart_Task(new SmsServiceApi.TestFailoverReplicationGroupStart_TaskRequest(requestBody)).TestFailoverReplicationGroupStart_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               VimException.VimException ve = SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ErrorStartingTestFailover", _client.VIClient.ConnectionId, provider);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new FailoverReplicationGroupTaskInfo(isPlanned, checkOnly, "TestFailoverReplicationGroup");
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Stop test failover on replication group(s).
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances.</param>
      /// <param name="force">Boolean flag indicating true force stop test failover false graceful stop</param>
      /// <returns>Task interop object</returns>
      public List<TaskInterop> StopTestFailoverReplicationGroup(SpbmReplicationGroup[] replicationGroups, bool force)
      {
         if (replicationGroups == null)
         {
            throw new ArgumentNullException("replicationGroups");
         }

         var providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: StopTestFailoverOperationName);
         var taskList = new List<TaskInterop>();

         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;

            var repGroupIds = repgroups.ConvertAll(p => SmsProxyObj.GetProxyFromReplicationGroupId(p.Id));

            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);

            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.TestFailoverReplicationGroupStopRequestType requestBody = new SmsServiceApi.TestFailoverReplicationGroupStopRequestType();
               requestBody._this = providerRef;
               requestBody.groupId = repGroupIds.ToArray();
               requestBody.force = force;
               taskRef = _client.SmsServiceProxy.TestFailoverReplicationGroupStop_Task(new SmsServiceApi.TestFailoverReplicationGroupStop_TaskRequest(requestBody)).TestFailoverReplicationGroupStop_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               VimException.VimException ve = SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ErrorStopingTestFailover", _client.VIClient.ConnectionId, provider);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new TestFailoverReplicationGroupStopTaskInfo(force, provider);
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Promote replication group(s) post failover.
      /// </summary>
      /// <param name="replicationGroups">List of replication group instances post failover.</param>
      /// <param name="isPlanned">Boolean flag indicating true if planned promote false if unplanned promote</param>
      /// <returns>Task interop object</returns>
      public List<TaskInterop> PromoteReplicationGroup(SpbmReplicationGroup[] replicationGroups, bool isPlanned)
      {
         if (replicationGroups == null)
         {
            throw new ArgumentNullException("replicationGroups");
         }

         var providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: PromoteOperationName);
         var taskList = new List<TaskInterop>();
         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;

            var repGroupIds = repgroups.ConvertAll(p => SmsProxyObj.GetProxyFromReplicationGroupId(p.Id));

            SmsServiceApi.PromoteParam promoteParam = new SmsServiceApi.PromoteParam
            {
               isPlanned = isPlanned,
               replicationGroupsToPromote = repGroupIds.ToArray()
            };

            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);

            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.PromoteReplicationGroupRequestType requestBody = new SmsServiceApi.PromoteReplicationGroupRequestType();
               requestBody._this = providerRef;
               requestBody.promoteParam = promoteParam;
               taskRef = _client.SmsServiceProxy.PromoteReplicationGroup_Task(new SmsServiceApi.PromoteReplicationGroup_TaskRequest(requestBody)).PromoteReplicationGroup_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               VimException.VimException ve = SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ErrorPromotingTestFailover", _client.VIClient.ConnectionId, provider);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               continue;
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new PromoteReplicationGroupTaskInfo(isPlanned, provider);
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Reverse the direction of replication.
      /// </summary>
      /// <param name="replicationGroups">List of replication group to be reversed</param>
      /// <returns>Task interop object</returns>
      public List<TaskInterop> ReverseReplicateGroup(SpbmReplicationGroup[] replicationGroups)
      {
         var providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: ReverseReplicationOperationName);
         var taskList = new List<TaskInterop>();
         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var repgroups = entry.Value;
            VasaProvider provider = entry.Key;
            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);
            SmsServiceApi.ManagedObjectReference taskRef;
            try
            {
               SmsServiceApi.ReverseReplicateGroupRequestType requestBody = new SmsServiceApi.ReverseReplicateGroupRequestType();
               requestBody._this = providerRef;
               requestBody.groupId = repgroups.ConvertAll(rg => SmsProxyObj.GetProxyFromReplicationGroupId(rg.Id)).ToArray();
               taskRef = _client.SmsServiceProxy.ReverseReplicateGroup_Task(new SmsServiceApi.ReverseReplicateGroup_TaskRequest(requestBody)).ReverseReplicateGroup_TaskResponse.returnval;
            }
            catch (FaultException ex)
            {
               // As in sync, the first provider fault throws, and the tasks already started are
               // lost to the caller.
               throw SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_ReverseReplicationFailed", _client.VIClient.ConnectionId, provider);
            }

            string type = Utilities.GetIdByTypeAndValue(taskRef.type, taskRef.Value);
            var taskInfo = new ReverseReplicateCmdletTaskInfo(provider);
            taskList.Add(SmsTaskServiceProviderImpl.CreateTaskById(type, _client, taskInfo));
         }
         return taskList;
      }

      /// <summary>
      /// Fetch the point in time replica(s)
      /// </summary>
      /// <param name="names">Name (pitName) of the point in time replica to be returned.</param>
      /// <param name="providers">VasaProvider instances.</param>
      /// <param name="replicationGroups">Replication groups</param>
      /// <param name="fromDate">Lower limit of the time range.</param>
      /// <param name="toDate">Upper limit of the time range.</param>
      /// <param name="count">Number of Pit Replicas required.</param>
      /// <param name="vasaTags">The VASA tags provided in the CmdLet</param>
      /// <returns>Filtered list of the point in time replicas based on specified criteria</returns>
      public IEnumerable<SpbmPointInTimeReplicaInterop> GetPointInTimeReplica(string[] names,
         VasaProvider[] providers, SpbmReplicationGroup[] replicationGroups, DateTime? fromDate, DateTime? toDate,
         int? count, string[] vasaTags)
      {
         Dictionary<VasaProvider, List<SpbmReplicationGroup>> providerToGroupMap;
         if (replicationGroups != null)
         {
            providerToGroupMap = GetProviderToGroupMap(replicationGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: QueryPointInTimeReplicaOperationName);
            // Filter providers provided by user.
            if (providers != null)
            {
               // Remove all replication groups not belonging to provided providers from provider-group map.
               foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap.ToList())
               {
                  // The foreach walks a copy of the map, so entries whose provider is not among
                  // the given providers can be removed from the map itself.
                  if (providers.All(p => p.Id != entry.Key.Id))
                  {
                     providerToGroupMap.Remove(entry.Key);
                  }
               }
            }
         }
         else
         {
            //Since user has not provider any replication groups we will grab all local replica groups and check their PIT.
            var repGroups = GetSpbmReplicationGroup(null, null, providers);

            // Only target groups hold point-in-time replicas, and GetProviderToGroupMap would
            // report source groups as errors for this operation.
            repGroups = repGroups.Where(g => !g.IsSourceGroup);

            providerToGroupMap = GetProviderToGroupMap(repGroups, onlySourceGroup: false, onlyTargetGroup: true, operationName: QueryPointInTimeReplicaOperationName);
         }

         // Since this a name-array of two invalid names throws an exception. Take only the first as
         // a value - we have to filter this list anyway on the client.
         string pitName = null;
         // Only a single name is sent to the provider. With several names, none is sent, and all
         // of them are filtered on the client below.
         if (names != null && names.Length == 1)
         {
            pitName = names[0];
         }

         int? pageSize = null;
         // Check if all arguments(date, range) are given
         if (!fromDate.HasValue || !toDate.HasValue || !count.HasValue)
         {
            pageSize = count;

            // case: only range
            if (!fromDate.HasValue && !toDate.HasValue && count.HasValue)
            {
               // With only a count, the range is opened to the latest possible time so that the
               // provider can page from the newest replica.
               toDate = DateTime.MaxValue;
            }
            // case: only fromdate
            else if (!fromDate.HasValue && toDate.HasValue && !count.HasValue)
            {
               fromDate = DateTime.MinValue;
            }
            // case: only toDate
            else if (fromDate.HasValue && !toDate.HasValue && !count.HasValue)
            {
               // This can also be one of count or from date
               toDate = DateTime.MaxValue;
            }
         }

         SmsServiceApi.QueryPointInTimeReplicaParam queryParam = new SmsServiceApi.QueryPointInTimeReplicaParam
         {
            //Fill name specified by the user in the query parameter
            pitName = pitName,
            //Fill vasa tags specified by the user in the query parameter
            tags = vasaTags,
            replicaTimeQueryParam = new SmsServiceApi.ReplicaQueryIntervalParam
            {
               // All dates regarding sms calls are sent in universal time.
               fromDate = (fromDate ?? DateTime.MinValue).ToUniversalTime(),
               fromDateSpecified = fromDate.HasValue,
               toDate = (toDate ?? DateTime.MinValue).ToUniversalTime(),
               toDateSpecified = toDate.HasValue,
               number = pageSize ?? 0,
               numberSpecified = pageSize.HasValue
            }
         };

         var pitReplicaList = new List<SpbmPointInTimeReplicaInterop>();

         foreach (KeyValuePair<VasaProvider, List<SpbmReplicationGroup>> entry in providerToGroupMap)
         {
            var srcRepGroups = entry.Value;
            VasaProvider provider = entry.Key;
            SmsServiceApi.ManagedObjectReference providerRef = SmsProxyObj.ConvertToMoRef(provider.Id);
            SmsServiceApi.GroupOperationResult[] results = null;

            try
            {
               SmsServiceApi.QueryPointInTimeReplicaRequestType requestBody = new SmsServiceApi.QueryPointInTimeReplicaRequestType();
               requestBody._this = providerRef;
               requestBody.groupId = srcRepGroups.ConvertAll(rg => SmsProxyObj.GetProxyFromReplicationGroupId(rg.Id)).ToArray();
               requestBody.queryParam = queryParam;
               results = _client.SmsServiceProxy.QueryPointInTimeReplica(new SmsServiceApi.QueryPointInTimeReplicaRequest(requestBody)).QueryPointInTimeReplicaResponse1;
            }
            catch (FaultException ex)
            {
               throw SmsProxyObj.ConvertFaultExceptionToViError(
                  ex, "Storage_Impl_ReplicationServiceImpl_FetchingPointInTimeReplicaFailed", _client.VIClient.ConnectionId, provider);
            }

            if (results != null)
            {
               foreach (var repGroup in results)
               {
                  if (repGroup is SmsServiceApi.QueryPointInTimeReplicaSuccessResult)
                  {
                     var queryPitSuccessResult = repGroup as SmsServiceApi.QueryPointInTimeReplicaSuccessResult;
                     var repGroupId = SmsProxyObj.GetReplicationGroupIdFromProxy(queryPitSuccessResult.groupId);
                     // First throws if the provider returns a group id that was not in the
                     // request.
                     SpbmReplicationGroup srcRepGroup = srcRepGroups.First(rg => rg.Id == repGroupId);

                     if (queryPitSuccessResult.replicaInfo != null)
                     {
                        // The logic for client side filtering and sorting is.Since paging and time range filtering is not conducted at the server side.
                        // We will first sort the pit replicas in descending order then client will do filtering 
                        // Scenaios with all arguments(date, range) are given we need to do client side filtering
                        // For the remaining cases, server will have done the filtering and we simply need to display the results
                        if (fromDate.HasValue && toDate.HasValue && count.HasValue && queryPitSuccessResult.replicaInfo.Length > count)
                        {
                           // Sort all pit replicas in descending order
                           Array.Sort(queryPitSuccessResult.replicaInfo, delegate(
                              SmsServiceApi.PointInTimeReplicaInfo x, SmsServiceApi.PointInTimeReplicaInfo y)
                           { return y.timeStamp.CompareTo(x.timeStamp); });

                           // Display max value specified in the count
                           for (var i = 0; i < count; i++)
                           {
                              SmsServiceApi.PointInTimeReplicaInfo pitInfo = queryPitSuccessResult.replicaInfo[i];
                              pitReplicaList.Add(new SpbmPointInTimeReplicaImpl
                              (_client,
                                 pitInfo.id.id,
                                 pitInfo.pitName,
                                 pitInfo.timeStamp.ToLocalTime(),
                                 pitInfo.tags,
                                 srcRepGroup));
                           }

                           continue;

                        }

                        // Finally we have result sets, from which the client side filtering needs to be done 
                        foreach (SmsServiceApi.PointInTimeReplicaInfo pitInfo in queryPitSuccessResult.replicaInfo)
                        {
                           // Since all dates regarding sms calls has to be in local time.
                           pitReplicaList.Add(new SpbmPointInTimeReplicaImpl
                           (_client,
                              pitInfo.id.id,
                              pitInfo.pitName,
                              pitInfo.timeStamp.ToLocalTime(),
                              pitInfo.tags,
                              srcRepGroup));
                        }
                     }
                  }
                  else if (repGroup is SmsServiceApi.GroupErrorResult)
                  {
                     SmsProxyObj.HandleGroupErrorResult(_client, repGroup as SmsServiceApi.GroupErrorResult,
                        QueryPointInTimeReplicaOperationName);
                  }
               }
            }
         }

         var pitList = pitReplicaList as IEnumerable<SpbmPointInTimeReplicaInterop>;
         if (names != null)
         {
            //Filter the names, in case we send a range of point in time the web service will accept only 
            //the first name,so we need the remaining name filtreing to be done in this cmdlet.
            pitList = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(pitList, "Name", names, false);
         }

         return pitList;
      }

      /// <summary>
      /// Get the replication PIT replica by Ids.
      /// </summary>
      /// <param name="id">Id of the Point in time replica</param>
      /// <returns>Filtered list of the replication pair based on id</returns>
      public IEnumerable<SpbmPointInTimeReplicaInterop> GetPointInTimeReplicaById(string[] id)
      {
         // Lists every replica that every target group holds and then filters by id, so its cost
         // grows with the total number of replicas.
         var result = GetPointInTimeReplica(null, null, null, null, null, null, null);

         if (id != null)
         {
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Id", id, false);
         }

         return result;
      }

      /// <summary>
      /// Get the replication pairs based on the source and target fault domains and replication groups.
      /// </summary>
      /// <param name="replicationGroups">List of replication groups</param>
      /// <param name="inputSourceFaultDomains">Source fault domain</param>
      /// <param name="inputTargetFaultDomains">Target fault domain</param>
      /// <param name="inputSourceGroups">List of source replication groups</param>
      /// <param name="inputTargetGroups">List of target replication groups</param>
      /// <returns>List of the replication pair</returns>
      public IEnumerable<SpbmReplicationPairInterop> GetReplicationGroupPair(IEnumerable<SpbmReplicationGroup> replicationGroups, SpbmFaultDomain[] inputSourceFaultDomains, SpbmFaultDomain[] inputTargetFaultDomains, SpbmReplicationGroup[] inputSourceGroups, SpbmReplicationGroup[] inputTargetGroups)
      {

         //  Filter the RGs to get all local replication groups
         IEnumerable<SpbmReplicationGroup> localReplicationGroups;
         if (inputSourceFaultDomains.HasValue())
         {
            localReplicationGroups = replicationGroups.Where(g => g.IsSourceGroup && inputSourceFaultDomains.Any(fd => fd.Id == g.FaultDomain.Id));
         }
         else
         {
            localReplicationGroups = replicationGroups.Where(g => g.IsSourceGroup);
         }

         //  Filter the RGs to get all remote
         IEnumerable<SpbmReplicationGroup> remoteReplicationGroups;
         if (inputTargetFaultDomains.HasValue())
         {
            remoteReplicationGroups = replicationGroups.Where(g => !g.IsSourceGroup && inputTargetFaultDomains.Any(fd => fd.Id == g.FaultDomain.Id));
         }
         else
         {
            remoteReplicationGroups = replicationGroups.Where(g => !g.IsSourceGroup);
         }

         // Convert the RG instances to the internal RG impl instances
         var sourceToInternalRgs = new Dictionary<string, SpbmReplicationGroupImpl>();
         Dictionary<string, SpbmReplicationGroupImpl> targetToInternalRgs;

         // If the user has not provided any filters, we assume connections apply to all replication groups
         // else we filter based on the user input replication group
         if (inputSourceGroups.HasValue())
         {
            foreach (var sourceGroup in inputSourceGroups)
            {
               // If the user-supplied local RGs were present in the list of total local replication groups.
               if (localReplicationGroups.Any(g => g.Id == sourceGroup.Id))
               {
                  // The cast yields null for any implementation other than
                  // SpbmReplicationGroupImpl, and the pairing loop below would then fail on
                  // PeerGroupId.
                  sourceToInternalRgs[sourceGroup.Id] = sourceGroup as SpbmReplicationGroupImpl;
               }
               // Else they were not at all found
               else
               {
                  var ex = new VimException.VimException(
                     "StorageImpl_ReplicationServiceImpl_ReplicationGroupNotFound",
                     ErrorCategory.ObjectNotFound,
                     string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_ReplicationGroupNotFound, "Source", sourceGroup.Id),
                     VimExceptionSeverity.ImpossibleToRecover);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }
         else
         {
            foreach (var localReplicationGroup in localReplicationGroups)
            {
               sourceToInternalRgs[localReplicationGroup.Id] = localReplicationGroup as SpbmReplicationGroupImpl;
            }
         }

         // For Target all checks have to be in reverse 
         targetToInternalRgs = new Dictionary<string, SpbmReplicationGroupImpl>();
         if (inputTargetGroups.HasValue())
         {
            foreach (var targetGroup in inputTargetGroups)
            {
               // If the user-supplied replicated RGs were present in the list of all remote replication groups.
               if (remoteReplicationGroups.Any(g => g.Id == targetGroup.Id))
               {
                  targetToInternalRgs[targetGroup.Id] = targetGroup as SpbmReplicationGroupImpl;
               }
               // Else they were not at all found.
               else
               {
                  var ex = new VimException.VimException(
                     "StorageImpl_ReplicationServiceImpl_ReplicationGroupNotFound",
                     ErrorCategory.ObjectNotFound,
                     string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_ReplicationGroupNotFound, "Target", targetGroup.Id),
                     VimExceptionSeverity.ImpossibleToRecover);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }
         else
         {
            foreach (var remoteReplicationGroup in remoteReplicationGroups)
            {
               targetToInternalRgs[remoteReplicationGroup.Id] = remoteReplicationGroup as SpbmReplicationGroupImpl;
            }
         }

         var replicationPairList = new List<SpbmReplicationPairInterop>();

         // Create a set of RG pairs based on the given source and target RGs.
         // The pairing is found using this PeerGroupId property.
         foreach (KeyValuePair<string, SpbmReplicationGroupImpl> entry in sourceToInternalRgs)
         {
            SpbmReplicationGroupImpl srcRepGroup = entry.Value;

            // Pairs come only from the source side's PeerGroupId, so a target whose peer was
            // filtered out is never paired.
            foreach (string peerGroupId in srcRepGroup.PeerGroupId)
            {
               SpbmReplicationGroupImpl targetRepGroup;

               // Now if there is a valid map, create new repl pair
               if (targetToInternalRgs.TryGetValue(peerGroupId, out targetRepGroup))
               {
                  SpbmReplicationPairImpl replicationPair = new SpbmReplicationPairImpl(srcRepGroup, targetRepGroup);
                  replicationPairList.Add(replicationPair as SpbmReplicationPairInterop);
               }
            }
         }

         // Now the missing scenario - if, for instance, a RG Pair was requested with only one source RG,
         // which is not found - then NotFound is to be thrown - even though for other reasons.
         if (CommonUtil.HasValue(inputSourceGroups) ||
            CommonUtil.HasValue(inputSourceFaultDomains) ||
            (CommonUtil.IsEmpty(inputSourceGroups) &&
             CommonUtil.IsEmpty(inputSourceFaultDomains) &&
             CommonUtil.IsEmpty(inputTargetGroups) &&
             CommonUtil.IsEmpty(inputTargetFaultDomains)))
         {
            foreach (SpbmReplicationGroupImpl sourceGroup in sourceToInternalRgs.Values)
            {
               // make sure the replication group is not autocreated receiver -- this is for new kind of
               // sites where vCenter is installed both on source and target.
               if (string.Equals(SmsProxyObj.GetProxyFromReplicationGroupId(sourceGroup.Id).deviceGroupId.id, AutoReplicationDeviceGroupId))
               {
                  continue;
               }

               foreach (string targetGroupId in sourceGroup.PeerGroupId)
               {
                  // The check is on whether some pair matches neither the source id nor the target
                  // id, not on whether the exact pair is missing. A single pair that shares either
                  // id is enough to suppress the error.
                  if (replicationPairList.All(p => p.Source.Id != sourceGroup.Id && p.Target.Id != targetGroupId))
                  {
                     // This means that source to target pair does not exist in previous pairing logic.
                     // Either because the pairs don't exist on the appliance. Throw an error since target replication
                     // group for given source replication group (user-given) doesn't exist
                     var ex = new VimException.VimException(
                        "StorageImpl_ReplicationServiceImpl_PeerReplicationGroupNotFound",
                        ErrorCategory.ObjectNotFound,
                        string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_PeerReplicationGroupNotFound, "target", targetGroupId, "source", sourceGroup.Id),
                        VimExceptionSeverity.ImpossibleToRecover);

                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                  }
               }
            }
         }

         // Same as above, with source and target reversed.
         if (CommonUtil.HasValue(inputTargetGroups) ||
            CommonUtil.HasValue(inputTargetFaultDomains) ||
            (CommonUtil.IsEmpty(inputSourceGroups) &&
             CommonUtil.IsEmpty(inputSourceFaultDomains) &&
             CommonUtil.IsEmpty(inputTargetGroups) &&
             CommonUtil.IsEmpty(inputTargetFaultDomains)))
         {
            foreach (SpbmReplicationGroupImpl targetGroup in targetToInternalRgs.Values)
            {
               // First throws if a target group has no peer id. Only the first peer is checked.
               string sourceGroupId = targetGroup.PeerGroupId.First();
               if (replicationPairList.All(p => p.Source.Id != sourceGroupId && p.Target.Id != targetGroup.Id))
               {
                  var ex = new VimException.VimException(
                     "StorageImpl_ReplicationServiceImpl_PeerReplicationGroupNotFound",
                     ErrorCategory.ObjectNotFound,
                     string.Format(Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_PeerReplicationGroupNotFound, "source", sourceGroupId, "target", targetGroup.Id),
                     VimExceptionSeverity.ImpossibleToRecover);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }

         // Now we have all the pairs identified - just return them as SPBMReplicationPair instances.
         return replicationPairList;
      }

      /// <summary>
      /// Groups the given replication groups by the VASA provider of their fault domain so that one
      /// request is sent per provider. A group on the wrong side for the operation is reported,
      /// left out of the map, and does not stop the others. With onlySourceGroup, target groups are
      /// rejected; with onlyTargetGroup, source groups are rejected. A null sequence throws on
      /// enumeration.
      /// </summary>
      private Dictionary<VasaProvider, List<SpbmReplicationGroup>> GetProviderToGroupMap(
         IEnumerable<SpbmReplicationGroup> replicationGroups, bool onlySourceGroup,
         bool onlyTargetGroup, string operationName)
      {
         var providerToReplGroupMap = new Dictionary<VasaProvider, List<SpbmReplicationGroup>>(); ;
         foreach (SpbmReplicationGroup srcRepGroup in replicationGroups)
         {
            if (onlySourceGroup && !srcRepGroup.IsSourceGroup)
            {
               string msg = string.Format(
                  Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_OperationNotValidOnThisGroup,
                  operationName,
                  "target",
                  srcRepGroup.Id);

               VimException.VimException ex = new VimException.VimException(
                  "StorageImpl_ReplicationServiceImpl_OperationNotValidOnThisGroup",
                  ErrorCategory.InvalidOperation,
                  msg,
                  VimExceptionSeverity.ImpossibleToRecover,
                  connectionId: _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            else if (onlyTargetGroup && srcRepGroup.IsSourceGroup)
            {
               string msg = string.Format(
                 Impl.Resources.Strings.StorageImpl_ReplicationServiceImpl_OperationNotValidOnThisGroup,
                 operationName,
                 "source",
                 srcRepGroup.Id);

               VimException.VimException ex = new VimException.VimException(
                  "StorageImpl_ReplicationServiceImpl_OperationNotValidOnThisGroup",
                  ErrorCategory.InvalidOperation,
                  msg,
                  VimExceptionSeverity.ImpossibleToRecover,
                  connectionId: _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            else
            {
               VasaProvider provider = srcRepGroup.FaultDomain.VasaProvider;
               List<SpbmReplicationGroup> matchingRGs;
               // Provider objects are the keys, so two different VasaProvider instances for the
               // same provider produce separate requests unless VasaProvider defines equality.
               if (providerToReplGroupMap.TryGetValue(provider, out matchingRGs))
               {
                  matchingRGs.Add(srcRepGroup);
               }
               else
               {
                  matchingRGs = new List<SpbmReplicationGroup>();
                  matchingRGs.Add(srcRepGroup);
                  providerToReplGroupMap[provider] = matchingRGs;
               }
            }
         }
         return providerToReplGroupMap;
      }

      #endregion
   }
}
