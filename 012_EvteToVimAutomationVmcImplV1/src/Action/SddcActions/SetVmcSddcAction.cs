/*
 * Changes an SDDC in four ways through the contract: it renames it and returns the updated SDDC
 * wrapped as an interop object, or it sends a site-recovery activation config, a nullable force
 * flag or no extra data and returns the resulting task wrapped with a progress description. Each
 * overload validates its arguments first and then makes one contract call inside a try. Unlike the
 * EDRS actions, failures here are rethrown after ToCisException, so they are not reported softly
 * and the methods never return null on error.
 */
using System;
using evteto.vmc.model;
using evteto.vmc.draas.model;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions
{
    public class SetVmcSddcAction
    {
        private readonly ISetVmcSddcActionContract _contract;

        public SetVmcSddcAction(ISetVmcSddcActionContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public VmcSddcInterop SetVmcSddc(string organization, string id, string name)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(id, nameof(id));
            ParameterValidator.ValidateNotNullOrEmpty(name, nameof(name));

            // The patch request carries only the new name; no other SDDC field is set.
            var patchRequest = new SddcPatchRequest();
            patchRequest.SetName(name);

            VmcSddcInterop vmcSddc;
            try
            {
                var sddc = _contract.SetVmcSddc(organization, id, patchRequest);
                // Wrapping inside the try means a failure in either the remote update or the
                // interop creation is rethrown as the converted exception.
                vmcSddc = _contract.CreateVmcSddcInstance(sddc);
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_SetVmcSddcAction_SetVmcSddc");
            }

            return vmcSddc;
        }

        public TaskInterop SetVmcSddc(string organization, VmcSddcInterop sddc, string srmExtensionSuffix)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(sddc, nameof(sddc));
            // The SDDC's Id is checked separately because it is the key sent to the contract; a
            // non-null SDDC object with an empty Id is still rejected.
            ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));

            var patchRequest = new ActivateSiteRecoveryConfig();
            // An empty or null suffix leaves the config's suffix unset, so an activation with no
            // suffix sends an empty config.
            if (!string.IsNullOrEmpty(srmExtensionSuffix))
            {
                patchRequest.SetSrmExtensionKeySuffix(srmExtensionSuffix);
            }

            // The description is built from sddc.Name before the try, so a formatting problem here
            // is not converted by the catch.
            var progressDescription = string.Format(Strings.SetVmcSddcAction_EnableSiteRecovery_ProgressDescription, sddc.Name);

            try
            {
                return _contract.ToVmcTask(_contract.SetVmcSddc(organization, sddc.Id, patchRequest),
                    progressDescription);
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_SetVmcSddcAction_SetVmcSddc");
            }
        }

        public TaskInterop SetVmcSddc(string organization, VmcSddcInterop sddc, bool? force)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(sddc, nameof(sddc));
            ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));

            var progressDescription = string.Format(Strings.SetVmcSddcAction_DisableSiteRecovery_ProgressDescription, sddc.Name);

            try
            {
                // The nullable force value is passed through as given, so null, true and false all
                // reach the contract unchanged.
                return _contract.ToVmcTask(_contract.SetVmcSddc(organization, sddc.Id, force), progressDescription);
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_SetVmcSddcAction_SetVmcSddc");
            }
        }

        public TaskInterop SetVmcSddc(string organization, VmcSddcInterop sddc)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(sddc, nameof(sddc));
            ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));

            var progressDescription = string.Format(Strings.SetVmcSddcAction_Upsize_ProgressDescription, sddc.Name);

            try
            {
                // This call sends only the organization and SDDC id, and it returns a task from
                // the evteto.model namespace, unlike the two overloads above.
                return _contract.ToVmcTask(_contract.SetVmcSddc(organization, sddc.Id), progressDescription);
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_SetVmcSddcAction_SetVmcSddc");
            }
        }

        /// <summary>
        /// Both task converters are inherited because the contract's overloads return tasks from
        /// two different model namespaces, and each needs its own ToVmcTask conversion.
        /// </summary>
        public interface ISetVmcSddcActionContract : IVmcDraasTaskConverter, IVmcAutoscalerTaskConverter
        {
            Sddc SetVmcSddc(string organization, string id, SddcPatchRequest patchRequest);

            evteto.vmc.draas.model.Task SetVmcSddc(string organization, string id,
                ActivateSiteRecoveryConfig srmConfig);

            evteto.vmc.draas.model.Task SetVmcSddc(string organization, string id, bool? force);

            evteto.model.Task SetVmcSddc(string organization, string sddcId);
            
            VmcSddcInterop CreateVmcSddcInstance(Sddc view);
        }
    }
}
