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
    #region Remove-VSANIscsiTarget

    /// <summary>
    /// <para type="synopsis">Removes a VSAN Iscsi Target in a VSAN enabled cluster.</para>
    /// <para type="description">Removes a VSAN Iscsi Target in a VSAN enabled cluster. The VSAN Iscsi Target object
    /// is obtained typically by VSAN Iscsi Target GET API and removed from its cluster.</para>
    /// </summary>
    /// <example>
    /// <example>
    /// <code> PS C:\> $target = Get-VsanIscsiTarget -Target "target 1"
    /// PS C:\> $target | Remove-VsanIscsiTarget -Confirm:$false</code>
    /// <para>The first line can get VSAN Iscsi Target type object.</para>
    /// <para>The second line deletes the VSAN Iscsi Target</para>
    /// </example>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "VsanIscsiTarget", DefaultParameterSetName = "Default", SupportsShouldProcess = true,
            ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]

    public class RemoveVsanIscsiTarget : StorageCmdletBase
    {
        #region Cmdlet Parameters

        #region Default ParameterSet

        /// <summary>
        /// <para type="description">Specifies one or more VSAN Iscsi Targets to be removed. If VSAN Iscsi Targets are passed by value (for example, through the pipeline),
        /// they are used as references and the details of the actual objects are not passed.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0)]
        [ObnArgumentTransformation(typeof(VsanIscsiTarget))]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VsanIscsiTarget[] Target { get; set; }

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
        /// When RunAsync is set, the base class can return the tasks without waiting for them.
        /// </summary>
        protected override bool ShouldRunAsync
        {
            get { return RunAsync; }
        }

        /// <summary>
        /// Gathers the targets into the list the base class passes to DoWork, with the parameter
        /// name they came from.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
           out bool isServerParameterObnOnly)
        {
            // The base call assigns every out value first; all three are replaced below.
            base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
            List<VIObjectCoreInterop> mo = new List<VIObjectCoreInterop>();
            List<string> name = new List<string>();

            // A null or empty Target array adds nothing and leads to the null result.
            if (CommonUtil.HasValue(Target))
            {
                name.Add("Target");
                mo.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Target));
            }

            if (mo.Count > 0)
            {
                moList = mo;
                parameterName = string.Join(",", name.ToArray());
            }
            else
            {
                // No targets gives null for both values rather than an empty list.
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

            // Each target is confirmed on its own, so one refusal or failure does not skip the
            // rest.
            foreach (VIObjectCoreInterop obj in moList)
            {
                VsanIscsiTargetInterop targetObj = (VsanIscsiTargetInterop)obj;

                try
                {
                    if (ShouldProcess(string.Format(Strings.Vsan_RemoveVsanIscsiTarget_DoWork_Target,
                                                    targetObj.Name,
                                                    targetObj.Cluster.Name),
                                      Strings.Vsan_RemoveVsanIscsiTarget_DoWork_Action))
                    {
                        // Only confirmed removals add a task; the list may be empty if all are
                        // refused.
                        taskList.Add(client.VsanService.RemoveVsanIscsiTarget(targetObj));
                    }
                }
                catch (VimException vimException)
                {
                    // Reports the error for this target and goes on to the next.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }

            // Returns the tasks for the base class to wait on or not, according to RunAsync.
            return taskList;
        }
        #endregion
    }
    #endregion
}
