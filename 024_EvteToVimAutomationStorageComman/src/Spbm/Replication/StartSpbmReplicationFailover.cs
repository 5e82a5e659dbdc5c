/*
 * Exposes the Start-SpbmReplicationFailover cmdlet, which fails over SPBM replication groups,
 * optionally to chosen point-in-time replicas. GetMoListFromCmdletParameter merges replication
 * groups and replicas into one VIObjectCoreInterop list and names the parameters that contributed.
 * DoWork splits that mixed list back by type. Only the groups go through ShouldProcess. Both
 * arrays are then passed to FailoverReplicationGroup along with the inverted -Unplanned flag and
 * -CheckOnly. The resulting tasks are returned to StorageCmdletBase, and null is returned when a
 * VimException is handled.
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
   /// ConfirmImpact High makes ShouldProcess prompt per replication group under the default
   /// $ConfirmPreference.
   /// </summary>
   [Cmdlet(VerbsLifecycle.Start,
        "SpbmReplicationFailover",
        ConfirmImpact = ConfirmImpact.High,
        SupportsShouldProcess = true,
        DefaultParameterSetName = "Default")]
   [OutputType(typeof(string))]
   public class StartSpbmReplicationFailover : StorageCmdletBase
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
      /// Passed straight through as the service's check-only argument. This cmdlet does not
      /// otherwise change its behaviour based on it.
      /// </summary>
      [Parameter]
      public SwitchParameter CheckOnly { get; set; }

      [Parameter]
      public SwitchParameter Unplanned { get; set; }

      [Obsolete("This parameter is no longer required and will be removed in future release.")]
      [Parameter]
      public Hashtable SourceVvolIdMap { get; set; }

      /// <summary>
      /// Accepts replicas directly or under the Replica alias; ValidateNotNullOrEmpty rejects an
      /// explicitly empty array.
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
         // moList starts as null and is replaced only if at least one input produced objects.
         moList = null;

         List<string> parameters = new List<string>();
         // Groups are appended before replicas, so in the merged list all groups precede all
         // replicas.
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

         // For example, with both inputs present the name is
         // "ReplicationGroup,PointInTimeReplica". With neither present, moList stays null and
         // string.Join yields an empty string.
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
               // Each object is tested against both types independently, so an object of neither
               // type is skipped without notice.
               if (mo is SpbmReplicationGroup)
               {
                  SpbmReplicationGroup repGroup = mo as SpbmReplicationGroup;

                  string shouldProcessTarget = string.Format(Resources.Strings.Spbm_StartReplicationFailover_Target, repGroup.Name);
                  string shouldProcessAction = Resources.Strings.Spbm_StartReplicationFailover_Action;
                  // A declined prompt or -WhatIf skips only this group. The replica branch below
                  // does not depend on this outcome.
                  if (!ShouldProcess(shouldProcessTarget, shouldProcessAction)) continue;
   
                  replicationGroups.Add(repGroup);
               }

               // Replicas are collected without a ShouldProcess prompt; confirmation applies to
               // replication groups only.
               if (mo is SpbmPointInTimeReplica)
               {
                  replicas.Add(mo as SpbmPointInTimeReplica);
               }
            }
            
            // The planned flag is the negation of -Unplanned. For example, calling with only
            // -CheckOnly sends planned=true and checkOnly=true.
            return client.SpbmReplicationService.FailoverReplicationGroup(replicationGroups.ToArray(), !Unplanned, CheckOnly, replicas.ToArray());
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // VimException is routed to the shared ErrorService, after which the method returns
            // null; any other exception type propagates to the caller.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
   }
}
