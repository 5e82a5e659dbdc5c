/*
 * Synchronizes SPBM replication groups under a single point-in-time replica name; the declared
 * output type is SpbmPointInTimeReplica. GetMoListFromCmdletParameter turns the ReplicationGroup
 * argument into the object list. DoWork, given that list and the connection's client, filters it
 * through ShouldProcess and passes the kept groups and PointInTimeReplicaName to the replication
 * service in one call, returning its tasks. ShouldRunAsync exposes the RunAsync switch to the base
 * class.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   [Cmdlet("Sync", Constants.Spbm.SpbmReplicationGroup, DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Low, SupportsShouldProcess = true)]
   [OutputType(typeof(SpbmPointInTimeReplica))]
   public class SyncSpbmReplicationGroup : StorageCmdletBase
   {
      #region Parameter properties
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(SpbmReplicationGroup))]
      [ValidateNotNullOrEmpty]
      public SpbmReplicationGroup[] ReplicationGroup { get; set; }

      /// <summary>
      /// One name shared by every group synchronized in this call.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("ReplicaName")]
      public string PointInTimeReplicaName { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }
      protected override bool ShouldRunAsync { get { return RunAsync; } }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Unlike the stop cmdlet, this checks for null: with no groups, moList and parameterName are
      /// both null; otherwise parameterName is "ReplicationGroupId", the only entry in the joined
      /// list.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
        out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moList2 = new List<VIObjectCoreInterop>();
         List<string> parameters = new List<string>();

         if (ReplicationGroup != null)
         {
            parameters.Add("ReplicationGroupId");
            moList2.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup));
         }

         if (moList2.Count > 0)
         {
            moList = moList2;
            parameterName = string.Join(", ", parameters.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         // Set to true on both paths.
         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            var objects = new List<SpbmReplicationGroup>();

            // Entries of other types are skipped, and each group must pass ShouldProcess with its
            // formatted target text, so -WhatIf or a declined -Confirm leaves it out.
            foreach (VIObjectCoreInterop vi in moList)
            {
               if (vi is SpbmReplicationGroup)
               {
                  var group = vi as SpbmReplicationGroup;
                  string msg = string.Format(Commands.Resources.Strings.Spbm_SyncReplicationGroup_Target, group.Name);
                  string action = Commands.Resources.Strings.Spbm_SyncReplicationGroup_Action;

                  if (ShouldProcess(msg, action))
                  {
                     objects.Add(group);
                  }
               }
            }

            // The service receives all confirmed groups and the one replica name; an empty array
            // is passed if every group was declined.
            return client.SpbmReplicationService.SyncReplicationGroup(
                objects.ToArray(), PointInTimeReplicaName);
         }
         catch (VimException exc)
         {
            // Only VimException is passed to the error service, after which null is returned in
            // place of tasks.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exc);
         }

         return null;
      }
   }
}
