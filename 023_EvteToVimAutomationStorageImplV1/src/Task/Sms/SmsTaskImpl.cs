/*
 * Wraps storage-management tasks and turns a finished task's raw result into storage objects.
 * SmsTaskImpl either gets all its task data in its constructor or loads it on first use from
 * SmsTaskServiceProviderImpl by its id. SmsTaskResultConverter first reads the task's State, which
 * makes sure the data is loaded. It then picks a conversion by the runtime type of the task's
 * CmdletTaskInfo and walks the per-group results. Group errors go to SmsProxyObjectHelper, lesser
 * problems become warnings, and the converted groups, replicas or config file ids come back
 * through an out parameter.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using System.Linq;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication;
using vSphere = EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using System.ServiceModel;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms
{
   /// <summary>
   /// Carries the options of a stop test-failover request, so that SmsTaskResultConverter can
   /// choose ConvertTestFailoverReplicationGroupStopResult and knows which provider to query for
   /// the affected groups.
   /// </summary>
   internal class TestFailoverReplicationGroupStopTaskInfo : StorageCmdletTaskInfo
   {
      #region Public members
      public VasaProvider VasaProvider
      {
         get { return _vasaProvider; }
      }

      public bool Force
      {
         get { return _force; }
      }

      public CmdletTaskName Name
      {
         get { return _name; }
      }
      #endregion

      #region Private members
      private readonly bool _force;
      private readonly VasaProvider _vasaProvider;
      /// <summary>
      /// The name comes from the class name with "TaskInfo" removed, which gives
      /// "TestFailoverReplicationGroupStop".
      /// </summary>
      private readonly CmdletTaskName _name = new CmdletTaskName(nameof(TestFailoverReplicationGroupStopTaskInfo).Replace("TaskInfo", ""));

      #endregion

      #region Constructor
      /// <summary>
      /// Stores the arguments unchanged; a null provider is kept and only matters later, when the
      /// converter queries groups by provider.
      /// </summary>
      public TestFailoverReplicationGroupStopTaskInfo(bool force, VasaProvider provider)
      {
         _force = force;
         _vasaProvider = provider;
      }
      #endregion
   }

   /// <summary>
   /// Carries the options of a promote request; SmsTaskResultConverter matches on this type to call
   /// ConvertPromoteReplicationGroupResult with VasaProvider.
   /// </summary>
   internal class PromoteReplicationGroupTaskInfo : StorageCmdletTaskInfo
   {
      #region Public members
      public VasaProvider VasaProvider
      {
         get { return _vasaProvider; }
      }

      public bool IsPlanned
      {
         get { return _isPlanned; }
      }


      public CmdletTaskName Name
      {
         get { return _name; }
      }

      #endregion

      #region Private members
      private readonly bool _isPlanned;
      private readonly VasaProvider _vasaProvider;
      /// <summary>
      /// Built the same way as in the class above: "PromoteReplicationGroupTaskInfo" minus
      /// "TaskInfo" gives "PromoteReplicationGroup".
      /// </summary>
      private readonly CmdletTaskName _name = new CmdletTaskName(nameof(PromoteReplicationGroupTaskInfo).Replace("TaskInfo", ""));
      #endregion

      #region Constructor

      public PromoteReplicationGroupTaskInfo(bool isPlanned, VasaProvider provider)
      {
         _isPlanned = isPlanned;
         _vasaProvider = provider;
      }
      #endregion
   }

   /// <summary>
   /// Task object whose data fields are filled either all at once by the full constructor or lazily
   /// by Initialize; every field except _client and CmdletTaskInfo is overwritten by CopyData
   /// during lazy loading.
   /// </summary>
   internal class SmsTaskImpl : StorageObjectImpl, StorageTaskInterop
   {
      #region Constructors
      /// <summary>
      /// The id is passed as both of the first two base arguments; this constructor marks the task
      /// as initialized, so Initialize never calls the service for it.
      /// </summary>
      public SmsTaskImpl(StorageClient client,
         string id,
         TaskState state,
         bool isCancelable,
         float percentComplete,
         DateTime startTime,
         DateTime? finishTime,
         object result,
         SmsApi.SmsTaskInfo extensionData)
         : base(id, id, "SmsTask", client.VIClient.ConnectionId)
      {
         _client = client;
         _state = state;
         _isCancelable = isCancelable;
         _percentComplete = percentComplete;
         _startTime = startTime;
         _finishTime = finishTime;
         _result = result;
         _extensionData = extensionData;

         // Setting this last means that a task from this constructor can be used as the source in
         // Initialize(SmsTaskImpl) without throwing.
         _isInitialized = true;
      }

      /// <summary>
      /// Id-only form: the data fields keep their default values until a lazy member calls
      /// Initialize, which loads them through the client.
      /// </summary>
      internal SmsTaskImpl(string id, StorageClient client)
         : base(id, id, "SmsTask", client.VIClient.ConnectionId)
      {
         _client = client;
         _isInitialized = false;
      }
      #endregion

      #region Implementation of StorageTaskInterop interface
      /// <summary>
      /// Set by the caller and never touched by Initialize or CopyData; SmsTaskResultConverter uses
      /// its runtime type to choose how to convert the result, and null leads to no conversion.
      /// </summary>
      public StorageCmdletTaskInfo CmdletTaskInfo { get; set; }
      #endregion

      #region Implementation of abstract methods of ViObjectCoreImpl
      /// <summary>
      /// Loads the task data at most once; after a successful load, later calls return at once.
      /// </summary>
      protected override void Initialize()
      {
         if (_isInitialized)
         {
            return;
         }

         // Fetches a separate, fully filled task for the same Id; the flag is set only after the
         // copy, so a throwing fetch leaves the task unloaded and the next read tries again.
         var fullyInitializedTask = SmsTaskServiceProviderImpl.GetFullyInitializedTaskNoCmdletTaskInfo(Id, _client as StorageClientImpl);
         Initialize(fullyInitializedTask);
         _isInitialized = true;
      }
      #endregion

      #region Private methods
      /// <summary>
      /// Precondition: the source must have its flag set, otherwise an UnexpectedErrorException is
      /// thrown and nothing is copied.
      /// </summary>
      protected void Initialize(SmsTaskImpl initializedTask)
      {
         if (!initializedTask._isInitialized)
         {
            throw new UnexpectedErrorException("A fully initalized task was expected.");
         }
         CopyData(initializedTask);
      }

      /// <summary>
      /// Copies the fields one by one from the fetched task; _client and CmdletTaskInfo are not
      /// copied, so what the caller set is kept.
      /// </summary>
      private void CopyData(SmsTaskImpl initializedTask)
      {
         _state = initializedTask._state;
         _startTime = initializedTask._startTime;
         _result = initializedTask._result;
         _percentComplete = initializedTask._percentComplete;
         _isCancelable = initializedTask._isCancelable;
         _finishTime = initializedTask._finishTime;
         _extensionData = initializedTask._extensionData;
      }
      #endregion

      #region Private members
      private readonly StorageClient _client;
      private TaskState _state;
      private bool _isCancelable;
      private float _percentComplete;
      private DateTime _startTime;
      private DateTime? _finishTime;
      private object _result;
      /// <summary>
      /// Raw service task info; TryConvert reads its error and result fields, and the private
      /// converters cast its result field to a group result array.
      /// </summary>
      private SmsApi.SmsTaskInfo _extensionData;
      #endregion

      /// <summary>
      /// Does not call Initialize, so on a task built from an id this is null until a member such
      /// as State has been read; TryConvert reads State first for this reason.
      /// </summary>
      internal object ExtensionData
      {
         get
         {
            return _extensionData;
         }
      }

      #region Extended TaskInterop Members
      /// <summary>
      /// Each read goes through Initialize, so reading this is enough to load every field of an
      /// id-built task.
      /// </summary>
      public TaskState State
      {
         get
         {
            Initialize();
            return _state;
         }
      }
      /// <summary>
      /// Always null for this task type.
      /// </summary>
      public string Description
      {
         get
         {
            return null;
         }
      }
      public bool IsCancelable
      {
         get
         {
            // The times are not refreshed here, so on a task built from an id they stay
            // at their defaults until one of these lazy members has been read.
            Initialize();
            return _isCancelable;
         }
      }
      /// <summary>
      /// Reads State, which loads the data, before anything else. Error and Success report 100. Any
      /// other state is capped at 99, so a running task whose stored value is 100 reports 99 until
      /// it reaches a final state.
      /// </summary>
      public float PercentComplete
      {
         get
         {
            float percentComplete;
            if (State == TaskState.Error || State == TaskState.Success)
            {
               percentComplete = 100;
            }
            else
            {
               Initialize();
               percentComplete = Math.Min(this._percentComplete, 99);
            }
            return percentComplete;
         }
      }
      public DateTime StartTime
      {
         get
         {
            return _startTime;
         }
      }
      public DateTime? FinishTime
      {
         get
         {
            return _finishTime;
         }
      }
      /// <summary>
      /// Always null for this task type.
      /// </summary>
      public string ObjectId
      {
         get
         {
            return null;
         }
      }
      /// <summary>
      /// Returns the unconverted service result after loading; SmsTaskResultConverter works from
      /// ExtensionData instead.
      /// </summary>
      public Object Result
      {
         get
         {
            Initialize();
            return _result;
         }
      }
      #endregion
   }

   /// <summary>
   /// Turns a finished SmsTaskImpl into the objects the cmdlet returns, using the task's
   /// CmdletTaskInfo to choose among the private converters.
   /// </summary>
   internal static class SmsTaskResultConverter
   {
      /// <summary>
      /// Returns true with the converted value after a successful conversion. It throws when a task
      /// that did not succeed carries an error, and returns false with null in every other case.
      /// </summary>
      internal static bool TryConvert(SmsTaskImpl task, out object convertedResult)
      {
         convertedResult = null;
         // Looked up by the task's Uid, and this client is used for all later service calls; the
         // fault thrown below takes its connection id from task.Client instead.
         var client = SmsTaskServiceProviderImpl.GetClientByObjectUid(task.Uid);
         // Reading State here triggers lazy loading, so ExtensionData is filled before it is cast
         // in either branch.
         if (task.State == TaskState.Success)
         {
            return ConvertOnSuccess(client, task, out convertedResult);
         }
         else
         {
            var smsTaskInfo = (SmsApi.SmsTaskInfo)task.ExtensionData;
            // A task in a non-success state with an error becomes an exception converted from the
            // service fault; without an error, for example while still running, the caller just
            // gets false.
            if (smsTaskInfo.error != null)
            {
               throw SmsProxyObjectHelper.GetFaultFromProxy(smsTaskInfo.error, null, null, task.Client.VIClient.ConnectionId);
            }
            return false;
         }
      }

      /// <summary>
      /// Checks CmdletTaskInfo against six task info types in a fixed order and calls the first
      /// converter that matches; the `is` checks are false for null.
      /// </summary>
      private static bool ConvertOnSuccess(StorageClientImpl client, SmsTaskImpl task, out object convertedResult)
      {
         convertedResult = null;
         if (task.CmdletTaskInfo is SyncReplicationGoupTaskInfo)
         {
            var cmdletTaskInfo = task.CmdletTaskInfo as SyncReplicationGoupTaskInfo;
            return ConvertSyncReplicationGroupResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData,
                cmdletTaskInfo.ReplicationGroup, cmdletTaskInfo.VasaProvider, out convertedResult);
         }

         if (task.CmdletTaskInfo is PrepareFailoverCmdletTaskInfo)
         {
            return ConvertPrepareFailoverResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData, out convertedResult);
         }

         if (task.CmdletTaskInfo is ReverseReplicateCmdletTaskInfo)
         {
            var cmdletTaskInfo = task.CmdletTaskInfo as ReverseReplicateCmdletTaskInfo;
            return ConvertReverseReplicateResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData,
                 cmdletTaskInfo.VasaProvider, out convertedResult);
         }
         if (task.CmdletTaskInfo is FailoverReplicationGroupTaskInfo)
         {
            var cmdletTaskInfo = task.CmdletTaskInfo as FailoverReplicationGroupTaskInfo;
            return ConvertFailoverReplicationGroupResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData, cmdletTaskInfo.IsPlannedFailover,
                cmdletTaskInfo.CheckOnly, out convertedResult);
         }
         if (task.CmdletTaskInfo is TestFailoverReplicationGroupStopTaskInfo)
         {
            var cmdletTaskInfo = task.CmdletTaskInfo as TestFailoverReplicationGroupStopTaskInfo;
            return ConvertTestFailoverReplicationGroupStopResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData,
                cmdletTaskInfo.Force, cmdletTaskInfo.VasaProvider, out convertedResult);
         }
         if (task.CmdletTaskInfo is PromoteReplicationGroupTaskInfo)
         {
            var cmdletTaskInfo = task.CmdletTaskInfo as PromoteReplicationGroupTaskInfo;
            return ConvertPromoteReplicationGroupResult(client, (SmsApi.SmsTaskInfo)task.ExtensionData,
                cmdletTaskInfo.VasaProvider, out convertedResult);
         }

         // No known task info type: no conversion, null result.
         return false;
      }

      /// <summary>
      /// Builds point-in-time replica objects for each successful sync. rgList must contain every
      /// group that reports a replica, because First throws when no group matches.
      /// </summary>
      private static bool ConvertSyncReplicationGroupResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo, List<SpbmReplicationGroup> rgList,
          VasaProvider provider, out object convertedResult)
      {
         var replicaResults = new List<SpbmPointInTimeReplicaImpl>();
         // Success results are handled in the branch below; any other result is passed to
         // HandleGroupErrorResult as a GroupErrorResult.
         foreach (var groupOperationResult in (SmsApi.GroupOperationResult[])taskInfo.result)
         {
            if (groupOperationResult is SmsApi.SyncReplicationGroupSuccessResult)
            {
               var syncReplicationGroupSuccessResult = groupOperationResult as SmsApi.SyncReplicationGroupSuccessResult;

               // A success without a replica id adds nothing and raises no warning.
               if (syncReplicationGroupSuccessResult.pitId != null)
               {
                  // Looks for the replica in a one-second window from its own timestamp, for
                  // example 10:00:00 to 10:00:01, and uses no count limit.
                  var matchingReplicaInterval = new SmsApi.ReplicaQueryIntervalParam()
                  {
                     fromDate = syncReplicationGroupSuccessResult.timeStamp,
                     toDate = syncReplicationGroupSuccessResult.timeStamp.AddSeconds(1),
                     toDateSpecified = true,
                     fromDateSpecified = true,
                     numberSpecified = false
                  };

                  var queryParam = new SmsApi.QueryPointInTimeReplicaParam()
                  {
                     pitName = syncReplicationGroupSuccessResult.pitName,
                     replicaTimeQueryParam = matchingReplicaInterval
                  };


                  SmsApi.GroupOperationResult[] queryPitResult;
                  try
                  {

                     // Asks the provider about just this one group, filtered by the reported
                     // replica name.
                     queryPitResult = client.SmsServiceProxy.QueryPointInTimeReplica(
                         new SmsApi.QueryPointInTimeReplicaRequest(new SmsApi.QueryPointInTimeReplicaRequestType()
                         {
                            _this = SmsProxyObjectHelper.ConvertToMoRef(provider.Id),
                            groupId = new SmsApi.ReplicationGroupId[] { syncReplicationGroupSuccessResult.groupId },
                            queryParam = queryParam
                         })
                     ).QueryPointInTimeReplicaResponse1;
                  }
                  catch (FaultException fe)
                  {
                     // A service fault becomes a VI error with this resource key and stops the
                     // whole conversion, so no replica objects are returned for any group.
                     throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fe, "Storage_Impl_ReplicationServiceImpl_QueryPointInTimeReplicaFailed", client.VIClient.ConnectionId, null);
                  }

                  SmsApi.PointInTimeReplicaInfo replicaInfo = null;
                  foreach (var groupOperationResult2 in queryPitResult)
                  {
                     if (groupOperationResult2 is SmsApi.QueryPointInTimeReplicaSuccessResult)
                     {
                        var queryPitSuccessResult = (SmsApi.QueryPointInTimeReplicaSuccessResult)groupOperationResult2;
                        if (queryPitSuccessResult.replicaInfo != null)
                        {
                           foreach (var info in queryPitSuccessResult.replicaInfo)
                           {
                              // The replica is found by comparing ids with the success result's
                              // pitId, not by name or time.
                              if (info.id.id == syncReplicationGroupSuccessResult.pitId.id)
                              {
                                 replicaInfo = info;
                                 break;
                              }
                           }
                        }
                     }
                  }

                  var rgId = SmsProxyObjectHelper.GetReplicationGroupIdFromProxy(syncReplicationGroupSuccessResult.groupId);
                  var matchingRg = rgList.First(rg => rg.Id.Equals(rgId));
                  // A replica missing from the query gives a warning with the group's name and is
                  // skipped; other groups are still converted.
                  if (replicaInfo == null)
                  {
                     var ex = new VimException("StorageImpl_ReplicationServiceImpl_CouldNotFindReplica", ErrorCategory.NotFound, string.Format(Strings.StorageImpl_ReplicationServiceImpl_CouldNotFindReplica, matchingRg.Name),
                        VimExceptionSeverity.Warning, null, null, null, client.VIClient.ConnectionId);
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                     continue;
                  }
                  // The replica keeps the service timestamp converted to local time and is linked
                  // to the matching group object from rgList.
                  replicaResults.Add(new SpbmPointInTimeReplicaImpl(client, replicaInfo.id.id, replicaInfo.pitName, replicaInfo.timeStamp.ToLocalTime(), replicaInfo.tags, matchingRg));
               }
            }
            else
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, groupOperationResult as SmsApi.GroupErrorResult, "Sync");
            }

         }

         // Null instead of an empty array when no replica was built, yet the method still reports
         // success.
         convertedResult = replicaResults.Count > 0 ? replicaResults.ToArray() : null;
         return true;
      }

      /// <summary>
      /// Only reports the error results; successful groups produce nothing, so the converted result
      /// is always null.
      /// </summary>
      private static bool ConvertPrepareFailoverResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo, out object convertedResult)
      {
         foreach (var groupOperationResult in (SmsApi.GroupOperationResult[])taskInfo.result)
         {
            if (groupOperationResult is SmsApi.GroupErrorResult)
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, groupOperationResult as SmsApi.GroupErrorResult, "PrepareFailover");
            }
         }

         convertedResult = null;
         return true;
      }

      /// <summary>
      /// Returns the newly created reversed groups, found again through the replication service.
      /// </summary>
      private static bool ConvertReverseReplicateResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo, VasaProvider provider, out object convertedResult)
      {
         var results = (SmsApi.GroupOperationResult[])taskInfo.result;
         var groupIds = new List<string>();

         foreach (var groupOperationResult in results)
         {
            if (groupOperationResult is SmsApi.ReverseReplicationSuccessResult)
            {
               var reverseReplicationSuccessResult = groupOperationResult as SmsApi.ReverseReplicationSuccessResult;
               // The new group id is the original fault domain id, a slash, then the new device
               // group id, for example "fd1" and "g2" give "fd1/g2".
               string newGroupId = reverseReplicationSuccessResult.groupId.faultDomainId.id + "/" + reverseReplicationSuccessResult.newGroupId.id;
               groupIds.Add(newGroupId);
            }
            else
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, groupOperationResult as SmsApi.GroupErrorResult, "ReverseReplicate");
            }
         }

         // Fetches every group of the provider and keeps those whose Id is in the collected list;
         // the order follows the service's list, not the order of the results.
         var replicationGroups = client.SpbmReplicationService.GetSpbmReplicationGroupByProvider(null, new VasaProvider[] { provider }, false);
         convertedResult = replicationGroups.Where(rg => groupIds.Contains(rg.Id)).ToArray();

         return true;
      }

      /// <summary>
      /// Reports group errors, then, unless checkOnly is set, updates VM files for the recovered
      /// vVols; with checkOnly the result stays null.
      /// </summary>
      private static bool ConvertFailoverReplicationGroupResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo,
          bool isPlanned, bool checkOnly, out object convertedResult)
      {
         convertedResult = null;
         var results = (SmsApi.GroupOperationResult[])taskInfo.result;
         var successFailoverResultList = new List<SmsApi.FailoverSuccessResult>();
         // Results that are neither a failover success nor a group error are skipped without any
         // report.
         foreach (var groupOperationResult in results)
         {
            if (groupOperationResult is SmsApi.FailoverSuccessResult)
            {
               successFailoverResultList.Add((SmsApi.FailoverSuccessResult)groupOperationResult);
            }
            else if (groupOperationResult is SmsApi.GroupErrorResult)
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, groupOperationResult as SmsApi.GroupErrorResult, "FailoverReplicationGroup");
            }
         }

         if (!checkOnly)
         {
            // The converted result is the list of config file ids that were updated, not group
            // objects.
            convertedResult = HandleFailoverSuccessResultForVvol(client, successFailoverResultList, isPlanned);
         }

         return true;
      }

      /// <summary>
      /// Returns the groups that stopped without error, found again through the provider; force is
      /// not read here.
      /// </summary>
      private static bool ConvertTestFailoverReplicationGroupStopResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo,
          bool force, VasaProvider provider, out object convertedResult)
      {
         var results = (SmsApi.GroupOperationResult[])taskInfo.result;
         var groupIds = new List<string>();

         foreach (var groupOperationResult in results)
         {
            if (groupOperationResult is SmsApi.GroupErrorResult)
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, (SmsApi.GroupErrorResult)groupOperationResult, "TestFailoverReplicationGroupStop");
            }
            else
            {
               // Uses the group's own id, fault domain then device group, e.g. "fd1/g1", because
               // no new group is created by this operation.
               string newGroupId = groupOperationResult.groupId.faultDomainId.id + "/" + groupOperationResult.groupId.deviceGroupId.id;
               groupIds.Add(newGroupId);
            }
         }

         // Same lookup as for reverse replication: all groups of this provider, filtered by the
         // collected ids.
         var replicationGroups = client.SpbmReplicationService.GetSpbmReplicationGroupByProvider(null, new VasaProvider[] { provider }, false);
         convertedResult = replicationGroups.Where(rg => groupIds.Contains(rg.Id)).ToArray();

         return true;
      }

      /// <summary>
      /// Same pattern as the test-failover stop converter: report errors, collect the ids of the
      /// other groups, then return the matching groups of the provider.
      /// </summary>
      private static bool ConvertPromoteReplicationGroupResult(StorageClientImpl client, SmsApi.SmsTaskInfo taskInfo,
         VasaProvider provider, out object convertedResult)
      {
         var results = (SmsApi.GroupOperationResult[])taskInfo.result;
         var groupIds = new List<string>();

         foreach (var groupOperationResult in results)
         {
            if (groupOperationResult is SmsApi.GroupErrorResult)
            {
               SmsProxyObjectHelper.HandleGroupErrorResult(client, (SmsApi.GroupErrorResult)groupOperationResult,
                   "PromoteGroup");
            }
            else
            {
               // Collects the group's current id in the same "faultDomain/deviceGroup" form that
               // the lookup below compares against.
               string newGroupId = groupOperationResult.groupId.faultDomainId.id + "/" + groupOperationResult.groupId.deviceGroupId.id;
               groupIds.Add(newGroupId);
            }
         }

         var replicationGroups = client.SpbmReplicationService.GetSpbmReplicationGroupByProvider(null, new VasaProvider[] { provider }, false);
         convertedResult = replicationGroups.Where(rg => groupIds.Contains(rg.Id)).ToArray();

         return true;
      }


      /// <summary>
      /// Groups source-to-target vVol id pairs by datastore so that each datastore gets one update
      /// call in UpdateVvolVirtualMachineFiles.
      /// </summary>
      private static List<string> HandleFailoverSuccessResultForVvol(StorageClientImpl client, List<SmsApi.FailoverSuccessResult> successResults, bool isPlannedFailover)
      {
         var failoverPairMap = new Dictionary<string, List<vSphere.KeyValue>>();
         foreach (var successResult in successResults)
         {
            // A success result without recovered device info is skipped; later groups' devices
            // are still collected.
            if (successResult.recoveredDeviceInfo == null)
               continue;

            foreach (var recoveredDevice in successResult.recoveredDeviceInfo)
            {
               // The device ids are cast to VVolId, so every recovered device is taken to be a
               // vVol.
               var sourceVVolId = ((SmsApi.VVolId)recoveredDevice.sourceDeviceId).id;

               // A device with its own error gives a warning naming the source vVol and group and
               // is left out of the mapping, while the other devices continue.
               if (recoveredDevice.error != null)
               {
                  string msg = String.Format(Strings.StorageImpl_ReplicationServiceImpl_RecoveredDeviceError, sourceVVolId,
                     SmsProxyObjectHelper.GetReplicationGroupIdFromProxy(successResult.groupId), recoveredDevice.error.localizedMessage);

                  VimException ex = new VimException("StorageImpl_ReplicationServiceImpl_RecoveredDeviceError", ErrorCategory.InvalidOperation, msg, VimExceptionSeverity.Warning, null, null, null, client.VIClient.ConnectionId);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                  continue;
               }

               var targetVVolId = ((SmsApi.VVolId)recoveredDevice.recoveredDeviceId).id;
               var dsMorRef = recoveredDevice.datastore;
               // This datastore id is the dictionary key and is later turned back into a managed
               // object reference for GetView.
               var dsMorVal = Utilities.GetIdByTypeAndValue(dsMorRef.type, dsMorRef.Value);
               var keyValue = new vSphere.KeyValue { Key = sourceVVolId, Value = targetVVolId };

               // Add the KeyValue pair to the dictionary
               List<vSphere.KeyValue> keyValueCollection;
               // Creates the list on first sight of a datastore; for example, two devices on the
               // same datastore end up in one list with two pairs.
               if (!failoverPairMap.TryGetValue(dsMorVal, out keyValueCollection))
               {
                  keyValueCollection = new List<vSphere.KeyValue>();
                  failoverPairMap[dsMorVal] = keyValueCollection;
               }

               keyValueCollection.Add(keyValue);
            }
         }

         // An empty map, for example when every device failed, makes no datastore calls and
         // returns an empty list.
         return UpdateVvolVirtualMachineFiles(client, failoverPairMap);
      }

      /// <summary>
      /// Makes one UpdateVVolVirtualMachineFiles call per datastore, reports each failed config
      /// file as a warning, and returns the ids of the config files that were updated.
      /// </summary>
      private static List<string> UpdateVvolVirtualMachineFiles(StorageClientImpl client, Dictionary<string, List<vSphere.KeyValue>> failoverPairMap)
      {
         var successList = new List<string>();
         // A failure in GetView or in the update call ends the loop, and the datastores after it
         // are not updated.
         foreach (var dsMapping in failoverPairMap)
         {
            var dsMorVal = dsMapping.Key;
            var vvolPairCollection = dsMapping.Value;

            // Get the Datastore object
            var ds = (vSphere.Datastore)client.StorageVimClient.GetView(Utilities.ConvertToMoRef(dsMorVal), new string[] { "summary.url" });

            // Extract the VvolContainerId from the Datastore url
            var tgtVVolContainerId = GetVvolContainerIdFromDatastoreUrl(ds.Summary?.Url);

            // Construct the Datastore container failover pair which is a requirement for the VASA API
            var containerPair = new vSphere.DatastoreVVolContainerFailoverPair()
            {
               SrcContainer = null,
               TgtContainer = tgtVVolContainerId,
               VvolMapping = vvolPairCollection.ToArray()
            };

            // Call Datastore.UpdateVVolVirtualMachineFiles
            var result = ds.UpdateVVolVirtualMachineFiles(new[] { containerPair });

            // Handle failed VMX path updates
            if (result.FailedVmConfigFile != null)
            {
               // Each failure only gives a warning; the loop goes on with the next datastore.
               foreach (var resultFailedVmConfigFileInfo in result.FailedVmConfigFile)
               {
                  var errMsg = resultFailedVmConfigFileInfo.Fault.LocalizedMessage;
                  VimException ex = new VimException("StorageImpl_ReplicationServiceImpl_ErrorUpdatingVmConfigFile", ErrorCategory.InvalidOperation, String.Format(Strings.StorageImpl_ReplicationServiceImpl_ErrorUpdatingVmConfigFile, resultFailedVmConfigFileInfo.TargetConfigVVolId, errMsg), VimExceptionSeverity.Warning);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }

            // Get successfully updated VmConfigFile ids
            if (result.SucceededVmConfigFile != null)
            {
               foreach (var successResult in result.SucceededVmConfigFile)
               {
                  // Collects the Value of each succeeded entry into the list that becomes the
                  // failover cmdlet's result.
                  successList.Add(successResult.Value);
               }
            }
         }

         return successList;
      }

      private static string GetVvolContainerIdFromDatastoreUrl(string dsUrl)
      {
         // A null or empty URL, for example from a missing summary, gives a null container, which
         // is then sent as the target container.
         if (string.IsNullOrEmpty(dsUrl))
         {
            return null;
         }

         // Remove the trailing forward slash of the url e.g. "vvol://0d34a0df-1c3b/vvol:233bcec669f44deca88f1bcc3c26ce7b/"
         dsUrl = dsUrl.Remove(dsUrl.Length - 1);

         // The substring "{container id}" can be extracted from this string
         var indexOfLastSlash = dsUrl.LastIndexOf('/');
         // A URL with no slash left, such as "/" which becomes empty after trimming, gives null.
         if (indexOfLastSlash >= 0)
         {
            return dsUrl.Substring(indexOfLastSlash + 1);
         }

         return null;
      }
   }
}
