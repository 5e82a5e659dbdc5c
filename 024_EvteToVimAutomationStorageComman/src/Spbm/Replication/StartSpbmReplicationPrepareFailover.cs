/*
 * Exposes the Start-SpbmReplicationPrepareFailover cmdlet, which prepares SPBM replication groups
 * for failover. GetMoListFromCmdletParameter turns the ReplicationGroup argument into
 * VIObjectCoreInterop objects for StorageCmdletBase. DoWork filters the objects it receives down
 * to replication groups and confirms each one through ShouldProcess. It then passes the accepted
 * set to PrepareReplicationGroupFailover in a single call and returns the task list to the base
 * class.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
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
   /// ConfirmImpact Medium sits below the default $ConfirmPreference of High, so no prompt appears
   /// unless the caller adds -Confirm or lowers the preference.
   /// </summary>
   [Cmdlet(VerbsLifecycle.Start,
        "SpbmReplicationPrepareFailover",
        ConfirmImpact = ConfirmImpact.Medium,
        SupportsShouldProcess = true,
        DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class StartSpbmReplicationPrepareFailover : StorageCmdletBase
   {
      #region SpbmCmdlet Parameters

      [Parameter(
         Position = 0,
         ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(SpbmReplicationGroup))]
      public SpbmReplicationGroup[] ReplicationGroup { get; set; }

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
         // The full ReplicationGroup array is converted and reported as "ReplicationGroup", with
         // the Server-only flag set to true.
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup).ToArray();
         parameterName = "ReplicationGroup";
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
            foreach (var mo in moList)
            {
               // Non-group objects are ignored without a prompt or an error.
               if (mo is SpbmReplicationGroup)
               {
                  SpbmReplicationGroup repGroup = mo as SpbmReplicationGroup;

                  string shouldProcessTarget = string.Format(Resources.Strings.Spbm_ReplicationPrepareFailover_Target, repGroup.Name);
                  string shouldProcessAction = Resources.Strings.Spbm_ReplicationPrepareFailover_Action;
                  // With -WhatIf or a declined -Confirm prompt, this group is left out and the
                  // remaining groups are still collected.
                  if (!ShouldProcess(shouldProcessTarget, shouldProcessAction)) continue;

                  replicationGroups.Add(repGroup);
               }
            }

            // Unlike promote and failover, this call takes no planned or check-only flags, only
            // the confirmed groups.
            return client.SpbmReplicationService.PrepareReplicationGroupFailover(replicationGroups.ToArray());
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // A VimException is handed to the shared ErrorService and the method returns null;
            // other exceptions are not caught.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
   }
}
