/*
 * Retrieves vSAN space usage, optionally narrowed by storage policy, through a cmdlet that
 * delegates its query to a nested worker. GetMoListFromCmdletParameter merges the Cluster and
 * StoragePolicy values into one interop list. CreateWorker passes that list to a
 * GetVsanSpaceUsageWorker, turning null into an empty list. The worker splits the list back into
 * cluster and policy arrays by type and calls the storage client's vSAN service with both. Unlike
 * the runtime and resync cmdlets in this namespace, Cluster is optional here and the server
 * parameter is not flagged as object-by-name only.
 */
#region Imports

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
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
#endregion

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    [Cmdlet(VerbsCommon.Get, StorageNouns.VsanSpaceUsage, DefaultParameterSetName = CmdletParameterSet.Default)]
    [OutputType(new[] { typeof(VsanSpaceUsage) })]
   public class GetVsanSpaceUsage : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region Cmdlet parameters
        // This parameter is optional and sits at position 0. Unlike the other vSAN cmdlets in this
        // namespace, it carries no ViParameter mandatory flag.
        [Parameter(Mandatory=false, ValueFromPipeline = true, Position = 0 , ParameterSetName = CmdletParameterSet.Default)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
        public Cluster[] Cluster { get; set; }

        // Critical is false for policies, while Cluster and Server use true.
        [Parameter(ParameterSetName = CmdletParameterSet.Default)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = false)]
        public SpbmStoragePolicy[] StoragePolicy { get; set; }

        [ValidateNotNullOrEmpty]
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion

        #region Cmdlet logic

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new System.NotImplementedException(
                "The cmdlet logic is implemented in GetVsanSpaceUsageWorker class");
        }

        // Clusters are appended before policies, both to the object list and to the names. Giving
        // both parameters yields parameterName "Cluster,StoragePolicy" with no space. Giving
        // neither yields null for both moList and parameterName.
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            var all = new List<VIObjectCoreInterop>();
            var names = new List<string>();

            if (CommonUtil.HasValue(Cluster))
            {
                names.Add(nameof(Cluster));
                all.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            }

            if (CommonUtil.HasValue(StoragePolicy))
            {
                names.Add(nameof(StoragePolicy));
                all.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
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

            // False here, while the single-parameter vSAN cmdlets in this namespace set it to
            // true.
            isServerParameterObnOnly = false;
        }

        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // The null check guarantees the worker constructor a list to filter, even when no
            // parameter supplied objects.
            return new GetVsanSpaceUsageWorker(outputSink, connectionId, CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()));
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        #endregion

        #region GetVsanSpaceUsageWorker

        public class GetVsanSpaceUsageWorker : StorageCmdletWorker
        {
            private readonly Cluster[] _cluster;
            private readonly SpbmStoragePolicy[] _storagePolicies;

            public GetVsanSpaceUsageWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList) 
                : base(outputSink, connectionId, moList)
            {
                // Clusters and policies are picked out by type from the same mixed list. Anything
                // matching neither type is ignored, and either array may end up empty.
                _cluster =
                   moList.FindAll(mo => mo is Cluster)
                   .ConvertAll(mo => mo as Cluster)
                   .ToArray();

                _storagePolicies = moList.FindAll(mo => mo is SpbmStoragePolicy)
                    .ConvertAll(mo => mo as SpbmStoragePolicy)
                    .ToArray();
            }

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                // _cluster.ToArray() hands the service a new copy of the cluster array, while the
                // policy array is passed as is. Each returned usage item is written as it arrives,
                // and the null return means no tasks.
                foreach (var spaceUsage in Client.VsanService.GetVsanSpaceUsage(_cluster.ToArray(), _storagePolicies))
                {
                    WriteOutput(spaceUsage);
                }
                return null;
            }
        }

        #endregion
    }

}
