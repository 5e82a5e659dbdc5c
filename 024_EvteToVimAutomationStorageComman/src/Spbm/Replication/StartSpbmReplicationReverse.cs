/*
 * Exposes the Start-SpbmReplicationReverse cmdlet, which reverses replication for SPBM replication
 * groups. GetMoListFromCmdletParameter builds the object list from ReplicationGroup and reports
 * null for both the list and the parameter name when nothing was supplied. DoWork keeps only the
 * replication groups the user confirms through ShouldProcess. It sends them to
 * ReverseReplicateGroup in one call and returns the resulting tasks to StorageCmdletBase.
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
   /// ConfirmImpact Medium prompts only when the caller passes -Confirm or lowers
   /// $ConfirmPreference to Medium or below.
   /// </summary>
   [Cmdlet(VerbsLifecycle.Start, "SpbmReplicationReverse",
         ConfirmImpact = ConfirmImpact.Medium,
         SupportsShouldProcess = true,
         DefaultParameterSetName = "Default")]
   [OutputType(typeof(SpbmReplicationGroup))]
   public class StartSpbmReplicationReverse : StorageCmdletBase
   {
      #region SpbmCmdlet Parameters

      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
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

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #region StorageCmdletBase Overrides

      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var parsedArgumentsList = new List<VIObjectCoreInterop>();
         var parameters = new List<string>();

         // Only a null check guards the conversion; an empty array is already rejected by
         // ValidateNotNullOrEmpty on the parameter.
         if (ReplicationGroup != null)
         {
            parameters.Add("ReplicationGroup");
            parsedArgumentsList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup));
         }

         // The list is exposed only when it holds objects. An empty result reports null for both
         // moList and parameterName rather than an empty list.
         if (parsedArgumentsList.Count > 0)
         {
            moList = parsedArgumentsList;
            // The names are joined with ", ". With the single possible input, the name is simply
            // "ReplicationGroup".
            parameterName = string.Join(", ", parameters.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }

      #endregion  // StorageCmdletBase Overrides

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            List<SpbmReplicationGroup> replicationGroups = new List<SpbmReplicationGroup>();
            foreach (var mo in moList)
            {
               // Objects of other types fall through silently.
               if (mo is SpbmReplicationGroup)
               {
                  SpbmReplicationGroup repGroup = mo as SpbmReplicationGroup;

                  string shouldProcessTarget = string.Format(Resources.Strings.Spbm_StartReplicationReverse_Target, repGroup.Name);
                  string shouldProcessAction = Resources.Strings.Spbm_StartReplicationReverse_Action;
                  // A declined prompt or -WhatIf skips just this group; confirmed groups are still
                  // reversed.
                  if (!ShouldProcess(shouldProcessTarget, shouldProcessAction)) continue;

                  replicationGroups.Add(repGroup); ;
               }
            }
    
            // Confirmed groups are reversed together in one service call, and its task list
            // becomes the return value.
            return client.SpbmReplicationService.ReverseReplicateGroup(replicationGroups.ToArray());
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // VimException goes to the shared ErrorService and null is returned in place of tasks;
            // other exceptions propagate.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
   }
}
