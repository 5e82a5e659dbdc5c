/*
 * Returns replication pairs in two phases. First, one worker per connection fetches every
 * replication group, without filters, into a ThreadSafeList shared with the cmdlet. Then
 * EndProcessingErrorHandled passes all collected groups, together with the fault-domain and group
 * filters, to GetReplicationGroupPair on a single client and writes each pair. The client is
 * chosen from the connection of the first collected group. Beforehand, parameter validation
 * rejects Source groups that are not source groups and Target groups that are.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using VersionedVMObjectCore = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   
   /// <summary>
   /// GetSpbmReplicationPair cmdlet
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmReplicationPair",
      ConfirmImpact = ConfirmImpact.None,
      DefaultParameterSetName = "Default")]
   [OutputType(typeof(SpbmReplicationGroup))]
   public class GetSpbmReplicationPair :
      StorageCmdletBase, ParallelConnectionExecutor
   {
      /// <summary>
      /// Shared by the cmdlet and every worker it creates: workers append groups from their
      /// connections, and EndProcessingErrorHandled reads them all.
      /// </summary>
      private ThreadSafeList _groupList = new ThreadSafeList();

      #region params

      /// <summary>
      /// Filter by the FailureDomainId of the source
      /// fault domains of the replication pair.
      /// </summary>
      [Parameter(ValueFromPipeline = false)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(
         new[] { typeof(SpbmFaultDomain) }, Critical = true)]
      public SpbmFaultDomain[] SourceFaultDomain { get; set; }

      /// <summary>
      /// Filter by the FailureDomainId of the target
      /// fault domains of the replication pair.
      /// </summary>
      [Parameter(ValueFromPipeline = false)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(
         new[] { typeof(SpbmFaultDomain) }, Critical = true)]
      public SpbmFaultDomain[] TargetFaultDomain { get; set; }

      /// <summary>
      /// "Filter by the source replication groups."
      /// </summary>
      [Parameter(ValueFromPipeline = false)]
      [ValidateNotNullOrEmpty]
      public SpbmReplicationGroup[] Source { get; set; }

      /// <summary>
      /// "Filter by the target replication groups."
      /// </summary>
      [Parameter(ValueFromPipeline = false)]
      [ValidateNotNullOrEmpty]
      public SpbmReplicationGroup[] Target { get; set; }


      /// <summary>
      /// Specifies an array of vCenter Server systems.
      /// If unspecified, the cmdlet runs
      /// against the default servers.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(
         new[] { typeof(VIServer) },
         Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      #region StorageCmdletBase methods

      /// <summary>
      /// None of this cmdlet's parameters is collected here, so moList comes back null and
      /// parameterName comes back empty; the filters are applied only at the end, in
      /// EndProcessingErrorHandled.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VersionedVMObjectCore> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var versionedMoList = new List<VersionedVMObjectCore>();
         moList = null;
         var parameterNames = new List<string>();

         if (versionedMoList.Count != 0)
         {
            moList = versionedMoList.ToArray();
         }

         parameterName = string.Join(",", parameterNames.ToArray());
         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Throws ParameterBindingException if any Source group has IsSourceGroup false, or if any
      /// Target group has it true; for example, passing a target group to -Source fails. Null or
      /// empty arrays skip both checks, and the method otherwise returns true.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Validate that the groups are only source groups
         if (CommonUtil.HasValue(Source) && Source.Any(
            rg => !rg.IsSourceGroup))
         {
            throw new ParameterBindingException(Strings
               .Spbm_GetSpbmReplicationPair_SourceHasTargetGroups);
         }

         // Validate that the groups are only target groups.
         if (CommonUtil.HasValue(Target) && Target.Any(
            rg => rg.IsSourceGroup))
         {
            throw new ParameterBindingException(Strings
               .Spbm_GetSpbmReplicationPair_TargetHasSourceGroups);
         }

         return true;
      }

      /// <summary>
      /// Used internally by the cmdlet write the output
      /// in the byte stream format
      /// </summary>
      /// <param name="obj"></param>
      public void WriteOutput(object obj)
      {
         // Called from EndProcessingErrorHandled for each pair.
         WriteObject(obj);
      }

      /// <summary>
      /// <see cref="StorageCmdletBase.DoWork"/>
      /// </summary>
      protected override List<TaskInterop> DoWork(
              StorageClient client,
              List<VersionedVMObjectCore> moList)
      {
         // This override only throws; the per-connection work is done in
         // GetSpbmRelicationPairWorker.DoWork.
         throw new System.NotImplementedException("The cmdlet logic is implemented in GetSpbmRelicationPair class");
      }

      /// <summary>
      /// <see cref="ParallelConnectionExecutor.CreateWorker"/>
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
              string connectionId, List<VersionedVMObjectCore> moList)
      {
         // Every worker receives the same _groupList, so results from all connections end up in
         // one list.
         return new GetSpbmRelicationPairWorker(_groupList,
            moList, connectionId, outputSink);
      }

      protected override void EndProcessingErrorHandled()
      {
         // Cast is lazy, so Any, First and the service call each enumerate the collected items
         // again.
         var output = _groupList.GetAllItems().Cast<SpbmReplicationGroup>();

         // With no groups collected from any connection, nothing is written.
         if (output.Any())
         {
            // The connection DN is derived from the first group's Uid; that one client then
            // receives the groups gathered from every connection.
            var dnStr = DistinguishedName.GetConnectionDn(
               output.First().Uid);

            var client = StorageServiceFactory.
               StorageCoreService.ClientManager.
               GetClientByConnectionId(dnStr);
            var pairs = client.SpbmReplicationService.
               GetReplicationGroupPair(output,
               SourceFaultDomain,
               TargetFaultDomain,
               Source,
               Target);

            // Every pair returned by the service is written.
            foreach(var pair in pairs)
            {
               WriteOutput(pair);
            }
         }
      }

   #endregion

      /// <summary>
      /// A worker class that executes the GetReplicationPair
      /// operation against each connection
      /// </summary>
      public class GetSpbmRelicationPairWorker : StorageCmdletWorker
      {
         /// <summary>
         /// This is the cmdlet's shared _groupList, not outputSink; groups go here so that pairing
         /// can happen after all workers finish.
         /// </summary>
         private ThreadSafeList _outputList;

         /// <summary>
         /// Only outputGroupList is kept by this class; the other arguments go to the
         /// StorageCmdletWorker constructor.
         /// </summary>
         public GetSpbmRelicationPairWorker(ThreadSafeList outputGroupList,
            List<VersionedVMObjectCore> moList,
            string connectionId,
            ThreadSafeList outputSink) : base(outputSink,
               connectionId, moList)
         {
            _outputList = outputGroupList;
         }

         protected override List<EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> DoWork(List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               // All groups are fetched with no name, fault domain or provider filter and with
               // FailedOver false; filtering happens later, in GetReplicationGroupPair.
               var output = Client.
                  SpbmReplicationService.GetSpbmReplicationGroup(
                     null, null, null, false);

               // A null result adds nothing to the shared list.
               if (output != null)
               {
                  _outputList.AddRange(output);
               }
            }
            catch(VimException vex)
            {
               // A VimException from one connection is passed to the error service instead of
               // being thrown.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vex);
            }

            // No tasks are produced, so null is returned.
            return null;
         }
      }
   }
}
