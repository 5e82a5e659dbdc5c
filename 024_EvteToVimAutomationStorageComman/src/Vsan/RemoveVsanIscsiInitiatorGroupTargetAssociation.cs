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
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    #region Remove-VSANIscsiInitiatorGroupTargetAssociation

    /// <summary>
    /// <para type="synopsis">Remove VSAN Iscsi Target from the VSAN Iscsi Initiator Group in a VSAN enabled cluster.</para>
    /// <para type="description">Remove VSAN Iscsi Target from the VSAN Iscsi Initiator Group in a VSAN enabled cluster. The VsanIscsiInitiatorGroupTargetAssociation object
    /// is obtained typically by VSAN Iscsi Initiator Group Target Association Get API and removed the association.</para>
    /// </summary>
    /// <example>
    /// <example>
    /// <code> PS C:\> $initatorTargetAssociation = $cluster | Get-VsanIscsiInitiatorGroupTargetAssociation | select-first 1
    ///        PS C:\> Remove-VsanIscsiInitiatorGroupTargetAssociation -InitiatorGroupTargetAssociation $initatorTargetAssociation -Confirm:$false</code>
    /// <para>The first line can get VsanIscsiInitiatorGroupTargetAssociation type object.</para>
    /// <para>The second line deletes the initiator group target association</para>
    /// </example>
    /// </example>
    [Cmdlet(VerbsCommon.Remove, "VsanIscsiInitiatorGroupTargetAssociation", DefaultParameterSetName = "Default", SupportsShouldProcess = true,
            ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]

    public class RemoveVsanIscsiInitiatorGroupTargetAssociation : StorageCmdletBase
    {
        #region Cmdlet Parameters

        #region Default ParameterSet

        /// <summary>
        /// <para type="description">Specifies one or more VSAN Iscsi Initiator Group Target Association to be removed. If VSAN Iscsi Initiator Group Target Association are passed by value (for example, through the pipeline),
        /// they are used as references and the details of the actual objects are not passed.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VsanIscsiInitiatorGroupTargetAssociation[] InitiatorGroupTargetAssociation { get; set; }

        #endregion

        /// <summary>
        /// Gathers the association objects into the list the base class passes to DoWork, with the
        /// parameter name they came from.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
           out bool isServerParameterObnOnly)
        {
            // Called first so every out value is assigned before the lines below replace them.
            base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
            List<VIObjectCoreInterop> mo = new List<VIObjectCoreInterop>();
            List<string> name = new List<string>();

            // A null or empty array adds nothing, which leads to the null result further down.
            if (CommonUtil.HasValue(InitiatorGroupTargetAssociation))
            {
                name.Add("InitiatorGroupTargetAssociation");
                mo.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(InitiatorGroupTargetAssociation));
            }

            if (mo.Count > 0)
            {
                moList = mo;
                // With one parameter the name is just "InitiatorGroupTargetAssociation".
                parameterName = string.Join(",", name.ToArray());
            }
            else
            {
                // No objects gives null for both the list and the name, not an empty list.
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

            // Each association is confirmed and removed on its own, so one failure does not end
            // the batch.
            foreach (VIObjectCoreInterop obj in moList)
            {
                VsanIscsiInitiatorGroupTargetAssociation initiatorGroupTargetAssociationObj = (VsanIscsiInitiatorGroupTargetAssociation)obj;

                try
                {
                    // The prompt names the initiator group, the target and the target's cluster,
                    // so all three must be set on the object.
                    if (ShouldProcess(string.Format(Strings.Vsan_RemoveVsanIscsiInitiatorGroupTargetAssociation_DoWork_Target,
                                                    initiatorGroupTargetAssociationObj.InitiatorGroup.Name,
                                                    initiatorGroupTargetAssociationObj.Target.Name,
                                                    initiatorGroupTargetAssociationObj.Target.Cluster.Name),
                                      Strings.Vsan_RemoveVsanIscsiInitiatorGroup_DoWork_Action))
                    {
                        // This call yields no task, so nothing is collected and the removal cannot
                        // run in the background.
                        client.VsanService.RemoveVsanIscsiInitiatorGroupTargetAssociation(initiatorGroupTargetAssociationObj);
                    }
                }
                catch (VimException vimException)
                {
                    // Reports the server error for this association and moves on to the next.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }

            // Returns null because no tasks exist.
            return null;
        }
        #endregion
    }

    #endregion

}
