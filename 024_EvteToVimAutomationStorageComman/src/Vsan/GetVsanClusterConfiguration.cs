/*
 * Gets the vSAN configuration of clusters, one connection at a time, through a worker instead of
 * the cmdlet's own DoWork. GetMoListFromCmdletParameter collects the Cluster values into an object
 * list, or null when none are given. CreateWorker passes each connection's list, plus the
 * parameter set name, into the nested worker. The worker keeps only the cluster objects and asks
 * the vSAN service for their configurations. It writes each configuration out as its own object
 * and starts no tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{

   [Cmdlet(VerbsCommon.Get, "VsanClusterConfiguration", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanClusterConfiguration))]
   public class GetVsanClusterConfiguration : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Param sets

      /// <summary>
      /// The worker's switch compares the parameter set name against this constant.
      /// </summary>
      private const string DefaultParamSet = "Default";

      #endregion

      #region Parameters
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      public Cluster[] Cluster { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      #endregion

      #region overrides

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The work for this cmdlet runs in GetVsanClusterConfigurationWorker, so reaching this
         // override throws.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanClusterConfigurationWorker class");
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var cmdletVIObjectsList = new List<VIObjectCoreInterop>();
         var calledParameterNames = new List<string>();
         // Only Cluster feeds the list, so parameterName ends up as either "Cluster" or null.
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
            // With no clusters, moList is null rather than an empty list.
            moList = null;
            parameterName = null;
         }
         // false here, where AddVsanStoragePoolDisk sets true.
         isServerParameterObnOnly = false;
      }

      #endregion

      #region ParallelConnectionExecutor implementation

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList becomes an empty list, so FindAll in the worker constructor always has a
         // list to filter.
         return new GetVsanClusterConfigurationWorker(outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            ParameterSetName
            );
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Cmdlet unit test purpose bypasses Do not remove!!

      /// <summary>
      /// Runs for one connection, using the objects given for that connection and the parameter set
      /// captured when it was created.
      /// </summary>
      public class GetVsanClusterConfigurationWorker : StorageCmdletWorker
      {
         #region Private members

         private readonly string _parameterSetName;
         private readonly ClusterInterop[] _cluster;

         #endregion

         #region Constructor

         public GetVsanClusterConfigurationWorker(ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList,
            string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _parameterSetName = parameterSetName;
            // Keeps only ClusterInterop entries: a list holding two clusters and one host gives an
            // array of two.
            _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
         }
         #endregion

         #region CmdletWorker overrides

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanClusterConfigurationInterop> vsanClusterConfig;
            // Default is the only parameter set this cmdlet declares.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  vsanClusterConfig = Client.VsanService.GetVsanClusterConfiguration(_cluster);
                  break;
               default:
                  vsanClusterConfig = null;
                  break;
            }
            // Each configuration goes out through WriteOutput as a separate object.
            foreach (VsanClusterConfigurationInterop cluster in vsanClusterConfig)
            {
               WriteOutput(cluster);
            }
            // The service returns data, not server tasks, so no task list is returned.
            return null;
         }

         #endregion
      }

      #endregion
   }
}
