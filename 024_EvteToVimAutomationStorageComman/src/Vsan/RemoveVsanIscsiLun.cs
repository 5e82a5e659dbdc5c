using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    #region Remove-VSANIscsiLun

    /// <summary>
    /// <para type="synopsis">Removes a VSAN Iscsi Lun ini a VSAN Iscsi Target which in a VSAN enabled cluster.</para>
    /// <para type="description">Removes a VSAN Iscsi Lun in a VSAN Iscsi Target which in a VSAN enabled cluster. The VSAN Iscsi Lun object
    /// is obtained typically by VSAN Iscsi Target GET API and removed from its cluster.</para>
    /// </summary>
    /// <example>
    /// <example>
    /// <code> PS C:\> $lun = Get-VsanIscsiTarget -Target "target 1" | Get-VsanIscsiLun -LunId 0
    /// PS C:\> $lun | Remove-VsanIscsiLun -Confirm:$false</code>
    /// <para>The first line can get VSAN Iscsi Lun type object.</para>
    /// <para>The second line deletes the VSAN Iscsi Lun</para>
    /// </example>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "VsanIscsiLun", DefaultParameterSetName = "Default", SupportsShouldProcess = true,
            ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]

    public class RemoveVsanIscsiLun : StorageCmdletBase
    {
        #region Cmdlet Parameters

        #region Default ParameterSet

        /// <summary>
        /// <para type="description">Specifies one or more VSAN Iscsi Luns to be removed. If VSAN Iscsi Luns are passed by value (for example, through the pipeline),
        /// they are used as references and the details of the actual objects are not passed.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VsanIscsiLun[] Lun { get; set; }

        /// <summary>
        /// <para type="description">A value indicating whether the removal should be ran asynchronously.If not specified or specified as $false the request is executed synchronously.</para>
        /// </summary>
        [Parameter]
        public SwitchParameter RunAsync { get; set; }

        /// <summary>
        /// <para type="description">Parameter is not applicable for this cmdlet.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }
        #endregion

        /// <summary>
        /// When RunAsync is set, the base class can return the collected tasks without waiting for
        /// them.
        /// </summary>
        protected override bool ShouldRunAsync
        {
            get { return RunAsync; }
        }

        /// <summary>
        /// Gathers the LUNs into the list the base class passes to DoWork, with the parameter name
        /// they came from.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
           out bool isServerParameterObnOnly)
        {
            // The base call assigns every out value first; all three are replaced below.
            base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
            List<VIObjectCoreInterop> mo = new List<VIObjectCoreInterop>();
            List<string> name = new List<string>();

            // A null or empty Lun array adds nothing and leads to the null result.
            if (CommonUtil.HasValue(Lun))
            {
                name.Add("Lun");
                mo.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Lun));
            }

            if (mo.Count > 0)
            {
                moList = mo;
                parameterName = string.Join(",", name.ToArray());
            }
            else
            {
                // No LUNs gives null for both values rather than an empty list.
                moList = null;
                parameterName = null;
            }
            // Server is only used to resolve objects by name.
            isServerParameterObnOnly = true;
        }
        #endregion

        #region Cmdlet Execution

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<TaskInterop> taskList = new List<TaskInterop>();

            // Each LUN is confirmed on its own; refused ones add no task.
            foreach (VIObjectCoreInterop obj in moList)
            {
                VsanIscsiLunInterop lunObj = (VsanIscsiLunInterop)obj;

                try
                {
                    // The prompt shows the LUN id with its target and cluster, since a LUN id
                    // alone does not identify it.
                    if (ShouldProcess(string.Format(Strings.Vsan_RemoveVsanIscsiLun_DoWork_Target,
                                                    lunObj.LunId,
                                                    lunObj.Target.Name,
                                                    lunObj.Target.Cluster.Name),
                                      Strings.Vsan_RemoveVsanIscsiLun_DoWork_Action))
                    {
                        // Only confirmed removals add a task, so the list may be shorter than the
                        // input or empty.
                        taskList.Add(client.VsanService.RemoveVsanIscsiLun(lunObj));
                    }
                }
                catch (VimException vimException)
                {
                    // A failure to start the removal is reported for this LUN only; the other LUNs
                    // still run.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }

            // Returns the tasks to the base class, which waits for them or not according to
            // ShouldRunAsync.
            return taskList;
        }
        #endregion
    }
    #endregion
}
