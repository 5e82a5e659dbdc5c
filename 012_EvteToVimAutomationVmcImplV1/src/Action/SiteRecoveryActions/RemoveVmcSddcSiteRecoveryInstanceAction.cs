/*
 * Starts removal of one SRM node's site recovery instance and returns the remote task as a
 * trackable task object. Everything needed comes from the node object: its own Id, plus the Id and
 * Name of the SDDC it belongs to. These feed the remove call and the progress text.
 */
using System;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SiteRecoveryActions
{
    using Util = EvteTo.VimAutomation.Common.Util10.Util;
    public class RemoveVmcSddcSiteRecoveryInstanceAction
    {
        public interface IRemoveVmcSddcSiteRecoveryInstanceContract : IVmcDraasTaskConverter
        {
            /// <summary>
            /// Remove site recovery instance using sddcId and srmNodeId.
            /// </summary>
            /// <returns>Task</returns>
            evteto.vmc.draas.model.Task RemoveSiteRecoveryInstance(string organizationId, string sddcId, string srmNodeId);
        }

        private readonly IRemoveVmcSddcSiteRecoveryInstanceContract _contract;

        public RemoveVmcSddcSiteRecoveryInstanceAction(
            IRemoveVmcSddcSiteRecoveryInstanceContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public TaskInterop RemoveVmcSddcSiteRecoveryInstance(string organizationId, IVmcSddcSrmInstance srmNode)
        {
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            // Null-conditionals route a null node, or a node without an SDDC, to the validator
            // instead of a NullReferenceException. Both checks report the name "Id", since nameof
            // yields only the last identifier.
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(srmNode?.Id, nameof(srmNode.Id));
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(srmNode?.Sddc?.Id, nameof(srmNode.Sddc.Id));

            string taskDescription = string.Format(Strings.RemoveVmcSddcSiteRecoveryInstanceAction_RemoveVmcSddcSiteRecoveryInstance_ProgressDescription, srmNode.Sddc.Name);

            // Execute the request
            try
            {
                // The order matches the contract's parameters: SDDC Id first, then node Id.
                var response = _contract.RemoveSiteRecoveryInstance(organizationId, srmNode.Sddc.Id, srmNode.Id);
                return _contract.ToVmcTask(response, taskDescription);
            }
            catch (Exception e)
            {
                // Errors from the remove call and from the task conversion are both wrapped under
                // this action's resource key.
                throw e.ToCisException("Vmc_RemoveVmcSddcSiteRecoveryInstanceAction_RemoveVmcSddcSiteRecoveryInstance");
            }
        }
    }
}
