/*
 * Reads the power state of vSAN clusters through a worker that runs per connection.
 * GetMoListFromCmdletParameter gathers the Cluster values into an object list, or null when none
 * are given. CreateWorker passes the list for a connection to GetVsanClusterPowerStateWorker. The
 * worker filters that list down to cluster objects, sends them to the vSAN service in a single
 * call, and writes each returned context out. No tasks are returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{

   [Cmdlet("Get", "VsanClusterPowerState", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(ClusterPowerContext))]
   public class GetVsanClusterPowerState : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Parameters

      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      public Cluster[] Cluster { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      #region overrides

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The work is done by GetVsanClusterPowerStateWorker; reaching this override throws.
         throw new NotImplementedException("The cmdlet logic is implemented in GetClusterPowerContextWorker class");
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var cmdletVIObjectsList = new List<VIObjectCoreInterop>();
         var calledParameterNames = new List<string>();
         // Only Cluster is read, so parameterName ends up as "Cluster" or null.
         if (CommonUtil.HasValue(Cluster))
         {
            calledParameterNames.Add("Cluster");
            cmdletVIObjectsList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }
         if (cmdletVIObjectsList.Count > 0)
         {
            moList = cmdletVIObjectsList;
            parameterName = string.Join(",", calledParameterNames.ToArray());
         }
         else
         {
            // With no clusters, moList is null and not an empty list.
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      #endregion

      #region ParallelConnectionExecutor implementation

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList is swapped for an empty list so the worker constructor can filter it; the
         // raw Cluster and Server values are passed too.
         return new GetVsanClusterPowerStateWorker(outputSink,
                                                           connectionId,
                                                           (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
                                                           Cluster,
                                                           Server);
      }
      #endregion
   }
   /// <summary>
   /// Per-connection worker; the cluster objects it queries come from moList, not from the cluster
   /// argument.
   /// </summary>
   public class GetVsanClusterPowerStateWorker : StorageCmdletWorker
   {
      #region Private members
      private readonly ClusterInterop[] _cluster;
      readonly VIServer[] _server;
      #endregion

      #region Constructor
      public GetVsanClusterPowerStateWorker(ThreadSafeList outputSink,
                                    string connectionId,
                                    List<VIObjectCoreInterop> moList,
                                    Cluster[] cluster,
                                    VIServer[] server)
         : base(outputSink, connectionId, moList)
      {
         // Keeps only ClusterInterop entries from the connection's list, in their original order.
         _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
         _server = server;
      }
      #endregion

      #region CmdletWorker overrides
      protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
      {
         // One service call covers all the clusters; each context it returns goes out as a
         // separate object.
         foreach (var context in this.Client.VsanService.GetVsanClusterPowerState(_cluster))
         {
            WriteOutput(context);
         }
         // Nothing is returned, because the service returns data and not tasks.
         return null;
      }

      #endregion
   }
}
