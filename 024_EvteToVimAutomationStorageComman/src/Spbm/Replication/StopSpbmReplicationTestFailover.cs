/*
 * Stops a test failover for SPBM replication groups, asking for confirmation per group.
 * GetMoListFromCmdletParameter hands the ReplicationGroup argument to the base class as the object
 * list. DoWork receives that list with the connection's client, keeps the groups the user confirms
 * and passes them with the Force switch to the replication service in one call, returning the
 * tasks it gets back. ShouldRunAsync tells the base class whether RunAsync was requested.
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
   [Cmdlet(VerbsLifecycle.Stop, Constants.Spbm.SpbmReplicationTestFailover, DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(void))]
   public class StopSpbmReplicationTestFailover : StorageCmdletBase
   {
      #region Parameter properties

      /// <summary>
      /// Mandatory is declared through ViParameter rather than the Parameter attribute, while
      /// ValidateNotNullOrEmpty still rejects a null or empty array when the parameter is bound.
      /// </summary>
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(SpbmReplicationGroup))]
      [ValidateNotNullOrEmpty]
      public SpbmReplicationGroup[] ReplicationGroup { get; set; }

      [Parameter]
      public SwitchParameter Force { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }
      /// <summary>
      /// Exposes the RunAsync switch to the base class through this override.
      /// </summary>
      protected override bool ShouldRunAsync { get { return RunAsync; } }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      /// All replication groups go into the object list under the parameter name
      /// "ReplicationGroup"; the flag is set to true here, whereas the VASA cmdlets set it to
      /// false.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
        out bool isServerParameterObnOnly)
      {
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup).ToArray();
         parameterName = "ReplicationGroup";
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            var objects = new List<SpbmReplicationGroup>();

            // Entries of other types are skipped. Each group is offered to ShouldProcess with the
            // formatted target text, so -WhatIf or a declined -Confirm leaves it out.
            foreach (VIObjectCoreInterop vi in moList)
            {
               if (vi is SpbmReplicationGroup)
               {
                  var group = vi as SpbmReplicationGroup;
                  string msg = string.Format(Commands.Resources.Strings.Spbm_StopReplicationTestFailover_Target, group.Name);
                  string action = Commands.Resources.Strings.Spbm_StopReplicationTestFailover_Action;

                  if (ShouldProcess(msg, action))
                  {
                     objects.Add(group);
                  }
               }
            }

            // All confirmed groups go to the service in one call along with Force; if every group
            // was declined the array is empty.
            return client.SpbmReplicationService.StopTestFailoverReplicationGroup(objects.ToArray(), Force);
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
