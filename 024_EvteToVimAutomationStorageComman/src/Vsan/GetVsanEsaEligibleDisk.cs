/*
 * Lists disks eligible for vSAN ESA, looked up by host, by cluster or by SCSI LUN, with one
 * parameter set for each. GetMoListFromCmdletParameter gathers whichever of the three arguments is
 * set into one object list. CreateWorker passes that list, with the parameter set name, to a
 * private worker for each connection. The worker sorts the list into host, cluster and LUN arrays
 * by interop type. DoWork then makes the one vSAN service call matching the parameter set and
 * writes the returned disks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    /// <summary>
    /// No DefaultParameterSetName is given, so the set is resolved from the supplied parameter;
    /// each set has exactly one mandatory parameter.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "VsanEsaEligibleDisk", ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(ScsiLun))]
    public class GetVsanEsaEligibleDisk : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region Constants
        /// <summary>
        /// These strings are both the parameter set names on the attributes and the cases DoWork
        /// switches on, so renaming one changes both.
        /// </summary>
        private const string HostParamSet = "ByHost";
        private const string ClusterParamSet = "ByCluster";
        private const string ScsiLunParamSet = "ByScsilun";
        #endregion

        #region Cmdlet Parameters

        [Parameter(ParameterSetName = HostParamSet, Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = true)]
        [ViParameter(Mandatory = true)]
        public VMHost[] VMHost { get; set; }

        /// <summary>
        /// The only positional and pipeline parameter, so unnamed or piped input selects the
        /// ByCluster set.
        /// </summary>
        [Parameter(ParameterSetName = ClusterParamSet, Position = 0, ValueFromPipeline = true, Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(Cluster) }, Critical = true)]
        [ViParameter(Mandatory = true)]
        public Cluster[] Cluster { get; set; }

        [Parameter(ParameterSetName = ScsiLunParamSet, Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(ScsiLun) }, Critical = true)]
        [ViParameter(Mandatory = true)]
        public ScsiLun[] ScsiLun { get; set; }

        #endregion

        #region Non-Cmdlet Parameters
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }

        #endregion

        #region "ProcessRecord" methods

        /// <summary>
        /// Adds Cluster, VMHost and ScsiLun in that order. Because they sit in separate sets, only
        /// one is set in a call; for example, -VMHost h1,h2 gives moList [h1, h2] and parameterName
        /// "VMHost". With none set, both outputs are null, and isServerParameterObnOnly is false
        /// either way.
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

            if (VMHost.HasValue())
            {
                paramNames.Add("VMHost");
                mos.AddRange(VMHost.ConvertToVersion<VIObjectCoreInterop>());
            }

            if (ScsiLun.HasValue())
            {
                paramNames.Add("ScsiLun");
                mos.AddRange(ScsiLun.ConvertToVersion<VIObjectCoreInterop>());
            }


            if (mos.Count > 0)
            {
                moList = mos;
                parameterName = String.Join(",", paramNames.ToArray());
            }
            else // VIServer parameter we will be handled by the BaseCmdlet
            {
                moList = null;
                parameterName = null;
            }

            isServerParameterObnOnly = false;
        }
        #endregion

        #region "DoWork" methods
        /// <summary>
        /// Throws on call; the work is done by the worker from CreateWorker.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new NotImplementedException("The cmdlet logic is implemented in GetVsanEsaEligibleDisk class");
        }

        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // A null moList is replaced by an empty list, so the worker's FindAll calls always run
            // on a list.
            return new GetVsanEsaEligibleDiskWorker(ParameterSetName, outputSink, connectionId, (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>());
        }

        #endregion

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        private class GetVsanEsaEligibleDiskWorker : StorageCmdletWorker
        {
            #region Non-Cmdlet Parameters

            /// <summary>
            /// Three arrays are split from moList by interop type in the constructor. DoWork reads
            /// only the one matching _parameterSetName, and the other two stay empty in a
            /// single-set call.
            /// </summary>
            private readonly VMHostInterop[] _vmHost;
            private readonly ClusterInterop[] _cluster;
            private readonly ScsiLunInterop[] _scsilun;
            private readonly string _parameterSetName;
            #endregion

            #region Constructor

            public GetVsanEsaEligibleDiskWorker(string parameterSetName, ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
               : base(outputSink, connectionId, moList)
            {
                _parameterSetName = parameterSetName;
                // Each entry lands in the array matching its interop type; an entry of any other
                // type lands in none of them.
                _vmHost = moList.FindAll(mo => mo is VMHostInterop)
                   .ConvertAll(mo => mo as VMHostInterop).ToArray();

                _cluster = moList.FindAll(mo => mo is ClusterInterop)
                    .ConvertAll(mo => mo as ClusterInterop).ToArray();

                _scsilun = moList.FindAll(mo => mo is ScsiLunInterop)
                    .ConvertAll(mo => mo as ScsiLunInterop).ToArray();
            }
            #endregion

            #region "DoWork" methods

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                IEnumerable<ScsiLunInterop> vsanEsaEligibleDiskResult;
                // Example: in ByCluster with clusters c1 and c2, _cluster holds both and the
                // service is called once with that array. A set name matching no case leaves the
                // result null.
                switch (_parameterSetName)
                {
                    case GetVsanEsaEligibleDisk.HostParamSet:
                        vsanEsaEligibleDiskResult = Client.VsanService.GetVsanEsaEligibleDisk(_vmHost);
                        break;
                    case GetVsanEsaEligibleDisk.ClusterParamSet:
                        vsanEsaEligibleDiskResult = Client.VsanService.GetVsanEsaEligibleDisk(_cluster);
                        break;
                    case GetVsanEsaEligibleDisk.ScsiLunParamSet:
                        vsanEsaEligibleDiskResult = Client.VsanService.GetVsanEsaEligibleDisk(_scsilun);
                        break;
                    default:
                        vsanEsaEligibleDiskResult = null;
                        break;
                }
                // Writes the returned disks through the worker's own two-argument WriteOutput,
                // then returns null because no task is created.
                WriteOutput(vsanEsaEligibleDiskResult, true);
                return null;
            }
            #endregion
        }
    }
}
