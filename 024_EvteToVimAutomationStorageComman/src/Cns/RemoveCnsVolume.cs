/*
 * Deletes CNS volumes. GetMoListFromCmdletParameter turns the CnsVolume parameter into the
 * managed-object list and parameter name. DoWork receives a list of managed objects, keeps its
 * CnsVolume entries and, once ShouldProcess confirms, passes them all to the CNS service in one
 * removal request. ConfirmImpact is High, so confirmation is requested by default. The RunAsync
 * switch is what ShouldRunAsync reports.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using System.Linq;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
    /// <summary>
    /// Deletes a CnsVolume, disassociates a Kubernetes entity from CnsVolume
    /// </summary>
    /// <example>
    /// <code>
    ///     $cnsVolume = New-CnsVolume -Name "testFileShareVolume" -CapacityMB 1500 -StoragePolicy $vsanDefaultStoragePolicy -DynamicFileShare -Datastore $Ds -FileShareNetworkPermission $networkPermission
    ///
    ///     $expectedFileShareCnsVolume = @($cnsVolume)
    ///     Remove-CnsVolume -CnsVolume $expectedFileShareCnsVolume
    /// </code>
    /// </example>
    /// <notes>Requires an active PowerCLI Storage connection.</notes>
    [Cmdlet("Remove", "CnsVolume", DefaultParameterSetName = "Default", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    [OutputType(new Type[] { typeof(void) })]
    public class RemoveCnsVolume : StorageCmdletBase
    {
        /// <summary>
        /// Specifies the all CnsVolumes to be deleted.
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0, Mandatory = true)]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(CnsVolume))]
        public CnsVolume[] CnsVolume { get; set; }

        /// <summary>
        ///Run Cmdlet in Async mode.
        /// </summary>
        [Parameter]
        public SwitchParameter RunAsync { get; set; }
        // Mirrors the RunAsync switch; an unset switch converts to false.
        protected override bool ShouldRunAsync { get { return RunAsync; } }

        /// <summary>
        /// See synopsis for description.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #region PS methods
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                    out string parameterName,
                                    out bool isServerParameterObnOnly)
        {
            // The base call gives every out parameter a value first; moList and parameterName are
            // then overwritten below in both branches.
            base.GetMoListFromCmdletParameter(
                out moList,
                out parameterName,
                out isServerParameterObnOnly);

            List<VIObjectCoreInterop> moParamList = new List<VIObjectCoreInterop>();
            List<string> parameterNameList = new List<string>();


            // HasValue gates the conversion, so a missing volume array adds nothing to either
            // list.
            if (CommonUtil.HasValue(CnsVolume))
            {
                parameterNameList.Add(nameof(CnsVolume));
                // Each CnsVolume is converted to its interop form in array order, e.g. two volumes
                // give two entries.
                moParamList.AddRange(CnsVolume.ConvertToVersion<VIObjectCoreInterop>());
            }

            // With nothing converted, moList and parameterName become null rather than an empty
            // list and an empty string.
            if (moParamList.Count > 0)
            {
                moList = moParamList;
                // Only one name can be present here, so the joined result is just "CnsVolume".
                parameterName = String.Join(",", parameterNameList.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            isServerParameterObnOnly = true; //OBN only
        }

        #endregion

        #region Protected members

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<TaskInterop> taskIO = new List<TaskInterop>();
            // Entries that are not CnsVolumeInterop are dropped, so only volumes reach the
            // service.
            var cnsVolumes = moList.FindAll(mo => mo is CnsVolumeInterop).ConvertAll(mo => mo as CnsVolumeInterop).ToArray();

            if (ShouldProcess(String.Format(Strings.Cns_RemoveCnsVolume_DoWork_Action)))
            {
                // All volumes go in one call, so the returned list holds one task, or none if
                // ShouldProcess declines.
                taskIO.Add(client.CnsService.RemoveCnsVolume(cnsVolumes));
            }

            return taskIO;
        }
        #endregion
    }
}
