/*
 * Produces a vSAN enter-maintenance-mode report for one host under a given data migration mode.
 * GetMoListFromCmdletParameter puts the mandatory VMHost into the object list. CreateWorker passes
 * the switch values, the mode, the active parameter set name and that list to a worker. The
 * worker's DoWork asks the vSAN service for either the capacity report or the
 * accessibility-and-compliance report, choosing by parameter set name, and writes the result as a
 * single output object.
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
    /// <summary>
    /// Because the accessibility-and-compliance set is the default, a call that gives neither
    /// switch runs in that set and gets that report; -Capacity selects the capacity set instead.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "VsanEnterMaintenanceModeReport", DefaultParameterSetName = AccessbilityAndComplianceParamSet, ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(VsanEnterMaintenanceModeReport))]
    public class GetVsanEnterMaintenanceModeReport : StorageCmdletBase, ParallelConnectionExecutor
    {
        #region Constants
        private const string CapacityParamSet = "Capacity";
        private const string AccessbilityAndComplianceParamSet = "AccessbilityAndCompliance";
        #endregion

        #region Cmdlet Parameters
        /// <summary>
        /// It has no ParameterSetName, so it is required in both sets; the string is passed
        /// unchanged to whichever report call runs.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public string VsanDataMigrationMode { get; set; }

        /// <summary>
        /// A single host, required in both sets and bindable from the pipeline; it becomes the only
        /// entry of the object list.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        [ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VMHost VMHost { get; set; }

        /// <summary>
        /// Only its membership in the Capacity set matters to the worker: DoWork branches on the
        /// set name, not on this value.
        /// </summary>
        [Parameter(ParameterSetName = CapacityParamSet)]
        public SwitchParameter Capacity { get; set; }

        [Parameter(ParameterSetName = AccessbilityAndComplianceParamSet)]
        public SwitchParameter AccessbilityAndCompliance { get; set; }

        #endregion

        #region Non-Cmdlet Parameters
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }
        #endregion

        #region "ProcessRecord" methods
        /// <summary>
        /// moList stays null when VMHost is null and otherwise holds a one-element array.
        /// parameterName is "VMHost" or the empty string, since joining no names yields "".
        /// isServerParameterObnOnly is true on both paths.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            var mos = new List<VIObjectCoreInterop>();
            moList = null;
            var paramNames = new List<string>();
            if (VMHost != null)
            {
                mos.Add(VMHost.ConvertToVersion<VIObjectCoreInterop>());
                paramNames.Add("VMHost");
            }
            if (mos.Count != 0)
            {
                moList = mos.ToArray();
            }
            parameterName = string.Join(",", paramNames.ToArray());
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        #endregion

        #region "DoWork" methods
        /// <summary>
        /// Throws if called; the worker built in CreateWorker does the work for each connection.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new NotImplementedException("The cmdlet logic is implemented in GetVsanEnterMaintenanceModeReportWorker class");
        }

        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // moList is passed as given, with no null substitution, so the worker constructor
            // depends on receiving a list that contains the VMHost.
            return new GetVsanEnterMaintenanceModeReportWorker(Capacity.IsPresent,
                AccessbilityAndCompliance.IsPresent, VsanDataMigrationMode, ParameterSetName, moList, connectionId,
                _messageHelper, outputSink);
        }
        #endregion

        public class GetVsanEnterMaintenanceModeReportWorker : StorageCmdletWorker
        {
            #region Non-Cmdlet Parameters

            private readonly bool _capacity;
            private readonly bool _accessbilityAndCompliance;
            private readonly string _vsanDataMigrationMode;
            private readonly VMHost _vmhost;
            /// <summary>
            /// The active parameter set name; DoWork uses only this value to pick which report to
            /// request.
            /// </summary>
            private readonly string _parameterSetName;
            private readonly MessageHelper _messageHelper;
            #endregion

            #region Constructor

            public GetVsanEnterMaintenanceModeReportWorker(bool capacity, bool accessbilityAndCompliance, string vsanDataMigrationMode,
                 string parameterSetName, List<VIObjectCoreInterop> moList, string connectionId,
               MessageHelper messageHelper, ThreadSafeList outputSink)
               : base(outputSink, connectionId, moList)
            {
                _capacity = capacity;
                _accessbilityAndCompliance = accessbilityAndCompliance;
                _vsanDataMigrationMode = vsanDataMigrationMode;
                _parameterSetName = parameterSetName;
                _messageHelper = messageHelper;
                // Takes the first VMHost in moList. VMHost is mandatory and
                // GetMoListFromCmdletParameter adds exactly that one host, so index 0 is that
                // host.
                _vmhost = moList.FindAll(mo => mo is VMHost)
                .ConvertAll(mo => mo as VMHost).ToArray()[0];
            }
            #endregion

            #region "DoWork" methods
            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                VsanEnterMaintenanceModeReportInterop vsanEnterMaintenanceModeReportInterop = null;
                // Example: -Capacity makes the set name "Capacity" and calls
                // GetCapacityReportOfEMM, while omitting both switches gives
                // "AccessbilityAndCompliance" and the other call. A name matching neither case
                // leaves the report null.
                switch (_parameterSetName)
                {
                    case CapacityParamSet:
                        vsanEnterMaintenanceModeReportInterop = Client.VsanService.GetCapacityReportOfEMM(_vmhost, _vsanDataMigrationMode);
                        break;
                    case AccessbilityAndComplianceParamSet:
                        vsanEnterMaintenanceModeReportInterop = Client.VsanService.GetAccessbilityAndComplianceReportOfEMM(_vmhost, _vsanDataMigrationMode);
                        break;
                    default:
                        vsanEnterMaintenanceModeReportInterop = null;
                        break;
                }
                // Writes one object per call, including null when no branch matched. Null is
                // returned because no task is produced.
                WriteOutput(vsanEnterMaintenanceModeReportInterop);
                return null;
            }
            #endregion
        }

    }
}
