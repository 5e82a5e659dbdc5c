/*
 * Exposes the Start-SpbmReplicationPromote cmdlet, which promotes SPBM replication groups through
 * the storage client. GetMoListFromCmdletParameter converts the ReplicationGroup argument into
 * VIObjectCoreInterop objects for StorageCmdletBase. DoWork later receives a list of such objects
 * together with a StorageClient. It confirms each group through ShouldProcess and sends the
 * accepted groups to the replication service in one PromoteReplicationGroup call. The -Unplanned
 * switch is inverted into the service's planned flag, and the task list the service returns is
 * handed back to the base class.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   using System.Collections.Generic;
   using Interop.V1;
   using Sdk.Util10;
   using Sdk.Util10Ps.BaseCmdlet;
   using Storage.Interop.V1;
   using Types.V1.Spbm.Replication;
   using ViCore.Types.V1;
   using VimAutomation.Sdk.Interop.V1;
   using VimAutomation.Sdk.Interop.V1.Task;
   using System.Management.Automation;

   /// <summary>
   /// With ConfirmImpact High and PowerShell's default $ConfirmPreference, each group DoWork
   /// reaches is prompted for unless the caller passes -Confirm:$false.
   /// </summary>
   [Cmdlet(VerbsLifecycle.Start,
        "SpbmReplicationPromote",
        ConfirmImpact = ConfirmImpact.High,
        SupportsShouldProcess = true,
        DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class PromoteSpbmReplicationGroup : StorageCmdletBase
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
      public SwitchParameter Unplanned { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// Reports the -RunAsync switch to the base class; it is false unless the switch is given.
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
         // The whole ReplicationGroup array becomes the object list, and it is reported under the
         // name "ReplicationGroup" with the Server-only flag set to true.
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
               // Objects that are not SpbmReplicationGroup instances are skipped silently, with no
               // prompt and no error.
               if (mo is SpbmReplicationGroup)
               {
                  SpbmReplicationGroup repGroup = mo as SpbmReplicationGroup;

                  string shouldProcessTarget = string.Format(Resources.Strings.Spbm_PromoteReplicationGroup_Target, repGroup.Name);
                  string shouldProcessAction = Resources.Strings.Spbm_PromoteReplicationGroup_Action;
                  // A declined prompt, or -WhatIf, drops only this group and the loop moves on; if
                  // every group is dropped, an empty array still goes to the service.
                  if (!ShouldProcess(shouldProcessTarget, shouldProcessAction)) continue;

                  replicationGroups.Add(repGroup);
               }
            }

            // Unplanned is negated: without the switch the second argument is true, and with
            // -Unplanned it is false.
            return client.SpbmReplicationService.PromoteReplicationGroup(replicationGroups.ToArray(), !Unplanned);
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // Only VimException is caught here. It is passed to the shared ErrorService, and
            // DoWork then falls through to return null instead of a task list. Other exceptions
            // propagate.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
   }
}
