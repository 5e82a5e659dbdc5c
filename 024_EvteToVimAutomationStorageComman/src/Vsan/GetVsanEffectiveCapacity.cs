/*
 * Returns vSAN effective capacity results for clusters through a per-connection worker.
 * GetMoListFromCmdletParameter turns the Cluster argument into an object list, and CreateWorker
 * builds a GetVsanEffectiveCapacityWorker from that list for each connection. The worker keeps
 * only the Cluster entries, sends them to the vSAN service in one call and writes each returned
 * result. The cmdlet's own DoWork override is not the execution path and throws if called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    [Cmdlet(VerbsCommon.Get, "VsanEffectiveCapacity", DefaultParameterSetName = "Default")]
    [OutputType(typeof(VsanEffectiveCapacity))]
    public class GetVsanEffectiveCapacity : StorageCmdletBase, ParallelConnectionExecutor
    {
        /// <summary>
        /// Accepts clusters at position 0 or from the pipeline; ValidateNotNullOrEmpty rejects a
        /// null or empty array.
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0, ParameterSetName = "Default")]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(new[] { typeof(Cluster) }, Critical = true)]
        public Cluster[] Cluster { get; set; }

        #region Non-Cmdlet Parameters

        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }

        #endregion

        #region "ProcessRecord" methods

        /// <summary>
        /// Work runs in the worker built by CreateWorker, so any call here throws
        /// NotImplementedException.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new NotImplementedException("The cmdlet logic is implemented in GetVsanEffectiveCapacityWorker class");
        }

        /// <summary>
        /// Builds the list from Cluster only; isServerParameterObnOnly is false on both branches.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
                                                              out bool isServerParameterObnOnly)
        {
            var mos = new List<VIObjectCoreInterop>();
            var paramNames = new List<string>();

            if (Cluster.HasValue())
            {
                paramNames.Add("Cluster");
                mos.AddRange(Cluster.ConvertToVersion<VIObjectCoreInterop>());
            }

            if (mos.Count > 0)
            {
                moList = mos;
                // With a single name the join yields just "Cluster".
                parameterName = String.Join(",", paramNames.ToArray());
            }
            else // VIServer parameter we will be handled by the BaseCmdlet
            {
                moList = null;
                parameterName = null;
            }

            isServerParameterObnOnly = false;
        }

        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // A null moList becomes an empty list, so the worker's FindAll always runs on a list
            // and _cluster ends up empty.
            return new GetVsanEffectiveCapacityWorker(outputSink, connectionId, (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>());
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        #endregion

        public class GetVsanEffectiveCapacityWorker : StorageCmdletWorker
        {
            #region Non-Cmdlet Parameters

            /// <summary>
            /// Clusters picked out of the connection's object list at construction; DoWork reads
            /// these and ignores its own moList argument.
            /// </summary>
            private readonly Cluster[] _cluster;

            #endregion

            #region Constructor

            public GetVsanEffectiveCapacityWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
               : base(outputSink, connectionId, moList)
            {
                _cluster = moList.FindAll(mo => mo is Cluster)
                    .ConvertAll(mo => mo as Cluster).ToArray();
            }

            #endregion

            #region "DoWork" methods

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                // One service call covers all clusters, and each item of the returned sequence is
                // written as a separate output object.
                foreach (var result in Client.VsanService.GetVsanEffectiveCapacity(_cluster.ToArray()))
                {
                    WriteOutput(result);
                }
                // Null is returned because no task is produced.
                return null;
            }
            #endregion
        }

    }
}
