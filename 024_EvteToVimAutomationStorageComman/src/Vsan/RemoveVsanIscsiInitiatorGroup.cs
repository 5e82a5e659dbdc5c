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
    #region Remove-VSANIscsiInitiatorGroup

    /// <summary>
    /// <para type="synopsis">Remove a VSAN Iscsi Initiator Group from the cluster.</para>
    /// <para type="description">Remove a VSAN Iscsi Initiator Group from the cluster. The VsanIscsiInitiatorGroup object is obtained typically by
    /// Get-VsanIscsiInitiatorGroup cmdlet and removed the initiator group which has no targets associate with it.</para>
    /// </summary>
    /// <example>
    /// <example>
    /// <code> PS C:\> $initatorGroup = $cluster | Get-VsanIscsiInitiatorGroup
    ///        PS C:\> $initatorGroup | Remove-VsanIscsiInitiatorGroup -Confirm:$false</code>
    /// <para>The first line can get VsanIscsiInitiatorGroup type object.</para>
    /// <para>The second line deletes the initiator group</para>
    /// </example>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "VsanIscsiInitiatorGroup", DefaultParameterSetName = "Default", SupportsShouldProcess = true,
            ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]

    public class RemoveVsanIscsiInitiatorGroup : StorageCmdletBase
    {
        #region Cmdlet Parameters

        #region Default ParameterSet

        /// <summary>
        /// <para type="description">Specifies one or more VSAN Iscsi Initiator Groups to be removed. If Initiator Groups are passed by value (for example, through the pipeline),
        /// they are used as references and the details of the actual objects are not passed.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0)]
        [ObnArgumentTransformation(typeof(VsanIscsiInitiatorGroup))]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VsanIscsiInitiatorGroup[] InitiatorGroup { get; set; }

        #endregion

        #region Override Parameters

        /// <summary>
        /// <para type="description">Parameter is not applicable for this cmdlet.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        [ValidateNotNullOrEmpty]
        public VIServer[] Server { get; set; }

        /// <summary>
        /// Gathers the objects named by the cmdlet parameters into the list the base class later
        /// hands to DoWork, and names the parameter they came from.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
           out bool isServerParameterObnOnly)
        {
            // The base call runs first so every out value is assigned; the lines below then
            // overwrite all three.
            base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
            List<VIObjectCoreInterop> mo = new List<VIObjectCoreInterop>();
            List<string> name = new List<string>();

            // HasValue guards against a null or empty array, so an unbound parameter leaves the
            // list empty instead of failing in AddRange.
            if (CommonUtil.HasValue(InitiatorGroup))
            {
                name.Add("InitiatorGroup");
                mo.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(InitiatorGroup));
            }

            if (mo.Count > 0)
            {
                moList = mo;
                // With one parameter this yields just "InitiatorGroup"; the join only matters if
                // more names are added.
                parameterName = string.Join(",", name.ToArray());
            }
            else
            {
                // An empty selection is reported as null rather than an empty list, so the base
                // class sees that no objects were given.
                moList = null;
                parameterName = null;
            }
            // Marks the Server parameter as used only to resolve objects by name, not as a scope
            // for the removal.
            isServerParameterObnOnly = true;
        }

        #endregion

        #endregion

        #region Cmdlet Execution

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<TaskInterop> taskList = new List<TaskInterop>();

            // Each group is confirmed and removed on its own, so one failure or refusal does not
            // stop the rest.
            foreach (VIObjectCoreInterop obj in moList)
            {
                VsanIscsiInitiatorGroupInterop initiatorGroupObj = (VsanIscsiInitiatorGroupInterop)obj;

                try
                {
                    if (ShouldProcess(string.Format(Strings.Vsan_RemoveVsanIscsiInitiatorGroup_DoWork_Target,
                                                    initiatorGroupObj.Name,
                                                    initiatorGroupObj.Cluster.Name),
                                      Strings.Vsan_RemoveVsanIscsiInitiatorGroup_DoWork_Action))
                    {
                        // The removal call returns nothing here, so no task is collected and the
                        // cmdlet has no background mode.
                        client.VsanService.RemoveVsanIscsiInitiatorGroup(initiatorGroupObj);
                    }
                }
                catch (VimException vimException)
                {
                    // A server error is reported for this group alone and the loop goes on to the
                    // next.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }

            // Returns null because no tasks were gathered; taskList stays empty.
            return null;
        }
        #endregion
    }

    #endregion

}
