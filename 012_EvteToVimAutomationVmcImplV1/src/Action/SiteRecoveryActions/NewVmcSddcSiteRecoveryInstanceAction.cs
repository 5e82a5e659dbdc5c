/*
 * Starts provisioning of a site recovery instance for one SDDC and hands back the remote task as a
 * trackable task object. The public method validates its inputs and builds a provisioning config
 * with an optional extension key suffix. It then asks the contract to start the work and has the
 * same contract convert the returned task, labelled with a progress text naming the SDDC.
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
    public class NewVmcSddcSiteRecoveryInstanceAction
    {
        public interface INewVmcSddcSiteRecoveryInstanceContract : IVmcDraasTaskConverter
        {
            /// <summary>
            /// Provision site recovery instance using sddcId.
            /// </summary>
            /// <returns>Task</returns>
            evteto.vmc.draas.model.Task NewSiteRecoveryInstance(string organizationId, string sddcId, evteto.vmc.draas.model.ProvisionSrmConfig provisionSrmConfig);
        }

        private readonly INewVmcSddcSiteRecoveryInstanceContract _contract;

        public NewVmcSddcSiteRecoveryInstanceAction(
            INewVmcSddcSiteRecoveryInstanceContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public TaskInterop NewVmcSddcSiteRecoveryInstance(string organizationId, VmcSddc sddc, string srmExtensionSuffix)
        {
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            // The null-conditional sends a null sddc to the validator rather than throwing a
            // NullReferenceException, and nameof(sddc.Id) reports the parameter as "Id".
            Util.ParameterValidator
            .ValidateNotNullOrEmpty(sddc?.Id, nameof(sddc.Id));

            var provisionSrmConfig = new evteto.vmc.draas.model.ProvisionSrmConfig();

            // Set SRM extension key suffix
            if (!string.IsNullOrWhiteSpace(srmExtensionSuffix))
            {
                // A null, empty or blank suffix leaves the config without a suffix rather than
                // sending whitespace.
                provisionSrmConfig.SetSrmExtensionKeySuffix(srmExtensionSuffix);
            }

            string taskDescription = string.Format(Strings.NewVmcSddcSiteRecoveryInstanceAction_NewVmcSddcSiteRecoveryInstance_ProgressDescription, sddc.Name);

            //Execute the request
            try
            {
                var response = _contract.NewSiteRecoveryInstance(organizationId, sddc.Id, provisionSrmConfig);
                // Conversion uses the same contract, so a failure there is also wrapped by the
                // handler below.
                return _contract.ToVmcTask(response, taskDescription);
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_NewVmcSddcSiteRecoveryInstanceAction_NewVmcSddcSiteRecoveryInstance");
            }
        }
    }
}
