/*
 * Provides two cmdlets that report vSAN resynchronization for clusters: one lists resyncing
 * components, the other returns an overview. Both follow the same path.
 * GetMoListFromCmdletParameter converts the Cluster argument into interop objects. CreateWorker
 * passes them, together with the parameter set name, to a private nested worker. That worker
 * filters out the ClusterInterop items, queries the storage client's vSAN service and writes each
 * result. The two cmdlets differ in the service call they make, and only the overview makes
 * Cluster mandatory at the PowerShell level.
 */
#region "Imports"

using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

#endregion

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.Get, StorageNouns.VsanResyncingComponent, DefaultParameterSetName = CmdletParameterSet.Default)]
    [OutputType(new[] { typeof(VsanResyncingComponent) })]
   public class GetVsanResyncingComponent : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region Cmdlet parameters

        // Mandatory only through ViParameter, because the Parameter attribute leaves it optional.
        // GetVsanResyncingOverview sets it on both.
        [Parameter(ValueFromPipeline = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
        [ViParameter(Mandatory = true)]
        public Cluster[] Cluster { get; set; }

        [ValidateNotNullOrEmpty]
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion
       

        #region Cmdlet logic

        // Only Cluster contributes, so parameterName is either "Cluster" or null. With no
        // clusters, both outputs are null rather than empty.
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
            out string parameterName, out bool isServerParameterObnOnly)
        {
            var all = new List<VIObjectCoreInterop>();
            var names = new List<string>();

            if (CommonUtil.HasValue(Cluster))
            {
                names.Add(nameof(Cluster));
                all.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            }

            if (all.Count > 0)
            {
                moList = all;
                parameterName = string.Join(",", names.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            // Set to true on every call, as in the overview cmdlet.
            isServerParameterObnOnly = true;

        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
           throw new System.NotImplementedException("The cmdlet logic is implemented in GetVsanResyncingComponentWorker class");
        }

        // The parameter set name comes first in this worker's constructor. A null moList becomes
        // an empty list before the downcast, which keeps the same source and target type.
        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            return new GetVsanResyncingComponentWorker(ParameterSetName, outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()));
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

       #endregion

         #region GetVsanResyncingComponentWorker
        // Private and nested, so only the enclosing cmdlet can construct it, which it does in
        // CreateWorker.
        private class GetVsanResyncingComponentWorker : StorageCmdletWorker
        {

            #region local props and fields
            private readonly string _parameterSetName;
            private readonly ClusterInterop[] _cluster;

            #endregion

            #region constructor

            public GetVsanResyncingComponentWorker(string parameterSetName, ThreadSafeList outputSink, string connectionId,
                List<VIObjectCoreInterop> moList)
                : base(outputSink, connectionId, moList)
            {

                _parameterSetName = parameterSetName;
                // Filtering by type drops anything other than ClusterInterop, so the service call
                // in DoWork may receive an empty array.
                _cluster =
                    moList.FindAll(mo => mo is ClusterInterop)
                        .ConvertAll(mo =>  mo as ClusterInterop).ToArray();

            }
            #endregion

            #region Do Work

            /// <summary>
            /// moList is not used; the cached _cluster array drives the query. Each component is
            /// written individually, and null signals that no tasks were created.
            /// </summary>
            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                foreach (var outputElement in Client.VsanService.GetResyncingComponent(_cluster))
                {
                    WriteOutput(outputElement);
                }
                return null;
            }

            #endregion

        }
        #endregion
    }


       

     [Cmdlet(VerbsCommon.Get, StorageNouns.VsanResyncingOverview, DefaultParameterSetName = CmdletParameterSet.Default)]
    [OutputType(new[] { typeof(VsanResyncingOverview) })]
   public class GetVsanResyncingOverview : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region cmdlet parameters
        // Here Mandatory is set on Parameter as well as on ViParameter, so PowerShell itself
        // prompts for Cluster, or fails, when no value is given.
        [Parameter(Mandatory = true, ValueFromPipeline = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
        [ViParameter(Mandatory = true)]
        public Cluster[] Cluster { get; set; }

        [ValidateNotNullOrEmpty]
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion

        #region Cmdlet logic

        // Same conversion as in the component cmdlet: Cluster values become VIObjectCoreInterop
        // entries under the name "Cluster". Otherwise both outputs are null.
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
            out string parameterName, out bool isServerParameterObnOnly)
        {
            var all = new List<VIObjectCoreInterop>();
            var names = new List<string>();

            if (CommonUtil.HasValue(Cluster))
            {
                names.Add(nameof(Cluster));
                all.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            }

            if (all.Count > 0)
            {
                moList = all;
                parameterName = string.Join(",", names.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            isServerParameterObnOnly = true;

        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new System.NotImplementedException("The cmdlet logic is implemented in GetVsanResyncingOverviewWorker class");
        }

        // Turns a null list into an empty one so the worker's FindAll always has a list. The
        // parameter set name is passed first.
        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {

            return new GetVsanResyncingOverviewWorker(ParameterSetName, outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()));
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        #endregion

        #region GetVsanResyncingOverviewWorker


        // Mirrors GetVsanResyncingComponentWorker except for the vSAN service method it calls.
        private class GetVsanResyncingOverviewWorker : StorageCmdletWorker
        {

            #region local props and fields
            private readonly string _parameterSetName;
            private readonly ClusterInterop[] _cluster;

            #endregion


            public GetVsanResyncingOverviewWorker(string parameterSetName, ThreadSafeList outputSink, string connectionId,
                List<VIObjectCoreInterop> moList)
                : base(outputSink, connectionId, moList)
            {
               
                _parameterSetName = parameterSetName;
                // Keeps only the ClusterInterop entries and discards the rest of moList.
                _cluster =
                    moList.FindAll(mo => mo is ClusterInterop)
                        .ConvertAll(mo =>  mo as ClusterInterop).ToArray();
            }

            /// <summary>
            /// Ignores its moList argument and queries the overview for _cluster. Each element is
            /// written as it is enumerated, and null is returned because no tasks are created.
            /// </summary>
            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                foreach (var outputElement in Client.VsanService.GetResyncingOverview(_cluster))
                {
                    WriteOutput(outputElement);
                }
                return null;
            }
        }
        #endregion
    }
}
