/*
 * Retrieves vSAN runtime information for clusters through a cmdlet that splits its work between
 * the cmdlet object and a nested worker. GetMoListFromCmdletParameter turns the Cluster argument
 * into a list of interop objects. CreateWorker hands that list to a GetVsanRunTimeStatWorker,
 * never as null. The worker keeps only the ClusterInterop items and asks the storage client's vSAN
 * service for their runtime info. The cmdlet's own DoWork override only throws, so all results
 * come from the worker's DoWork.
 */
#region "Imports"

using System.Collections.Generic;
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
   [Cmdlet(VerbsCommon.Get, StorageNouns.VsanRuntimeInfo, DefaultParameterSetName = CmdletParameterSet.Default)]
    [OutputType(new[] { typeof(VsanRuntimeInfo) })]
   public class GetVsanRunTimeStat : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region Cmdlet parameters

        // Mandatory is declared through ViParameter, not through the Parameter attribute.
        [Parameter(ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(Cluster), Critical = true)] //Critical because Cluster is inventory object
        [ViParameter(Mandatory = true)]
        public Cluster[] Cluster { get; set; }

        [ValidateNotNullOrEmpty]
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion

        #region Cmdlet logic

        // Cluster values are converted to VIObjectCoreInterop and collected, and parameterName
        // names the parameter that supplied them. Only "Cluster" can be added, so the ", "
        // separator never shows up. With no clusters, both outputs are null rather than an empty
        // list and an empty string.
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
            out string parameterName, out bool isServerParameterObnOnly)
        {
            var all = new List<VIObjectCoreInterop>();
            var names = new List<string>();

            if (CommonUtil.HasValue(Cluster))
            {
                all.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
                names.Add(nameof(Cluster));
            }

            if (all.Count > 0)
            {
                moList = all;
                parameterName = string.Join(", ", names.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            // Set to true on every call, unlike the space-usage cmdlet, which passes false.
            isServerParameterObnOnly = true;

        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new System.NotImplementedException("The cmdlet logic is implemented in GetVsanRuntimeInfoWorker class");
        }

        // A null moList is replaced by an empty list so the worker constructor's FindAll always
        // has a list to filter. The downcast has the same source and target type.
        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            return new GetVsanRunTimeStatWorker(outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()), ParameterSetName);
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        #endregion

        #region GetVsanRunTimeStatWorker
        public class GetVsanRunTimeStatWorker : StorageCmdletWorker
        {
            #region local props and fields
            private readonly ClusterInterop[] _cluster;
            private string _parameterSetName;
            #endregion

            #region constructor

            public GetVsanRunTimeStatWorker(ThreadSafeList outputSink,
                string connectionId, List<VIObjectCoreInterop> moList, string parameterSetName)
                : base(outputSink, connectionId, moList)
            {
                _parameterSetName = parameterSetName;
                // Items that are not ClusterInterop are dropped, so an empty or cluster-free list
                // leaves _cluster as an empty array.
                _cluster =
                    moList.FindAll(mo => mo is ClusterInterop)
                        .ConvertAll(mo =>  mo as ClusterInterop)
                        .ToArray();

            }

            #endregion

            #region Do Work

            /// <summary>
            /// The moList argument is ignored and only the filtered _cluster array is queried. Each
            /// runtime info element is written as soon as it is enumerated. Null is returned
            /// because no tasks are created.
            /// </summary>
            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {

                foreach (VsanRuntimeInfoInterop runTimeStatElement in Client.VsanService.GetVsanRuntimeInfo(_cluster))
                {
                    WriteOutput(runTimeStatElement);
                }
                return null;
            }

            #endregion
        }
        #endregion
    }
}
