/*
 * Exposes the Start-SpbmReplicationTestFailover cmdlet, which starts a test failover of SPBM
 * replication groups, optionally against chosen point-in-time replicas.
 * GetMoListFromCmdletParameter merges groups and replicas into one VIObjectCoreInterop list.
 * DoWork receives that list and sorts it back into groups and replicas by type, prompting only for
 * the groups. It then calls StartTestFailoverReplicationGroup with the planned flag derived from
 * -Unplanned, the -CheckOnly switch and both arrays. The returned tasks, or null after a handled
 * VimException, go back to StorageCmdletBase.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using Interop.V1;
   using Sdk.Util10;
   using Sdk.Util10Ps.BaseCmdlet;
   using System.Management.Automation;
   using Storage.Interop.V1;
   using Types.V1.Spbm.Replication;
   using ViCore.Types.V1;
   using VimAutomation.Sdk.Interop.V1;
   using VimAutomation.Sdk.Interop.V1.Task;

   /// <summary>
   /// ConfirmImpact Medium means the default $ConfirmPreference does not prompt; -Confirm forces a
   /// prompt per group.
   /// </summary>
   [Cmdlet(VerbsLifecycle.Start,
        "SpbmReplicationTestFailover",
        ConfirmImpact = ConfirmImpact.Medium,
        SupportsShouldProcess = true,
        DefaultParameterSetName = "Default")]
   [OutputType(typeof(string))]
   public class StartSpbmReplicationTestFailover : StorageCmdletBase
   {
      #region SpbmCmdlet Parameters

      [Parameter(
         Position = 0,
         ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(SpbmReplicationGroup))]
      public SpbmReplicationGroup[] ReplicationGroup { get; set; }

      /// <summary>
      /// Forwarded unchanged as the service's check-only argument.
      /// </summary>
      [Parameter]
      public SwitchParameter CheckOnly { get; set; }

      [Parameter]
      public SwitchParameter Unplanned { get; set; }

      [Obsolete("This parameter is no longer required and will be removed in future release.")]
      [Parameter]
      public Hashtable SourceVvolIdMap { get; set; }
          
      /// <summary>
      /// Replicas can be given directly or through the Replica alias, and an explicitly empty array
      /// fails validation.
      /// </summary>
      [Parameter]
      [Alias("Replica")]
      [ValidateNotNullOrEmpty]
      public SpbmPointInTimeReplica[] PointInTimeReplica { get; set; }      

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// Reports the -RunAsync switch to the base class.
      /// </summary>
      protected override bool ShouldRunAsync { get { return RunAsync; } }
      
      #endregion // SpbmCmdlet Parameters

      #region StorageCmdletBase Parameters

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion // StorageCmdletBase Parameters

      #region StorageCmdletBase Overrides

      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> validTargets = new List<VIObjectCoreInterop>();
         // Stays null unless groups or replicas contribute at least one object.
         moList = null;

         List<string> parameters = new List<string>();
         // Groups are added first, so every group precedes every replica in the merged list.
         if (CommonUtil.HasValue(ReplicationGroup))
         {
            validTargets.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup).ToArray());
            parameters.Add("ReplicationGroup");
         }

         if (CommonUtil.HasValue(PointInTimeReplica))
         {
            validTargets.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(PointInTimeReplica).ToArray());
            parameters.Add("PointInTimeReplica");
         }

         if (validTargets.Count != 0)
         {
            moList = validTargets.ToArray();
         }

         // For example, replicas alone give the name "PointInTimeReplica", and both inputs give
         // "ReplicationGroup,PointInTimeReplica". When no input contributes objects, the name is
         // empty and moList is null.
         parameterName = string.Join(",", parameters.ToArray());
         isServerParameterObnOnly = true;
      }

      #endregion  // StorageCmdletBase Overrides

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            List<SpbmReplicationGroup> replicationGroups = new List<SpbmReplicationGroup>();
            List<SpbmPointInTimeReplica> replicas = new List<SpbmPointInTimeReplica>();

            foreach (var mo in moList)
            {
               // The two type tests are independent, so an object matching neither is dropped
               // without notice.
               if (mo is SpbmReplicationGroup)
               {
                  SpbmReplicationGroup repGroup = mo as SpbmReplicationGroup;

                  string shouldProcessTarget = string.Format(Resources.Strings.Spbm_StartReplicationTestFailover_Target, repGroup.Name);
                  string shouldProcessAction = Resources.Strings.Spbm_StartReplicationTestFailover_Action;
                  // Declining or using -WhatIf removes only this group; replicas are gathered
                  // regardless of the answer.
                  if (!ShouldProcess(shouldProcessTarget, shouldProcessAction)) continue;
   
                  replicationGroups.Add(repGroup);
               }

               // Replicas bypass ShouldProcess entirely; only replication groups are confirmed.
               if (mo is SpbmPointInTimeReplica)
               {
                  replicas.Add(mo as SpbmPointInTimeReplica);
               }
            }
            
            // Planned is !Unplanned. For example, -Unplanned with -CheckOnly sends planned=false
            // and checkOnly=true along with the collected groups and replicas.
            return client.SpbmReplicationService.StartTestFailoverReplicationGroup(replicationGroups.ToArray(), !Unplanned, CheckOnly, replicas.ToArray());
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // VimException is routed to the shared ErrorService, and execution continues to return
            // null; other exception types propagate.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
   }
}
