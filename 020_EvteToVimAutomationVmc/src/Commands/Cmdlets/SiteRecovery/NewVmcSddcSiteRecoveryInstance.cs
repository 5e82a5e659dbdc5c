/*
 * Adds a site recovery node to each given SDDC after a confirmation for each SDDC. Sddc values
 * pass through GetMoListFromCmdletParameter. DoWork then calls
 * SiteRecoveryService.AddVmcSddcSrmNode for each moList entry, with the client's default
 * organization and the optional SrmExtensionSuffix, and collects each non-null task for return.
 * RunAsync is passed to the base class through ShouldRunAsync.
 */
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.SiteRecovery
{
    /// <summary>
    /// ConfirmImpact High makes ShouldProcess prompt by default under the usual ConfirmPreference.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "VmcSddcSiteRecoveryInstance", SupportsShouldProcess = true,
        ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(IVmcSddcSrmInstance))]
    public class NewVmcSddcSiteRecoveryInstance : VmcBaseCmdlet
    {
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] {typeof(VmcSddc)})]
        public VmcSddc[] Sddc { get; set; }

        /// <summary>
        /// Command parameter defining the String suffix for SRM extension key
        /// </summary>
        [Parameter]
        public string SrmExtensionSuffix { get; set; }

        /// <summary>
        /// Parameter used to define whether the cmdlet is ran in an "async fashion".
        /// </summary>
        [Parameter]
        public SwitchParameter RunAsync { get; set; }

        protected override bool ShouldRunAsync => RunAsync;

        protected override MoListParameters GetMoListFromCmdletParameter()
        {
            var moListParameters = new MoListParameters(true);

            moListParameters.Add(nameof(Sddc), Sddc);

            return moListParameters;
        }

        protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
        {
            var taskList = new List<TaskInterop>();

            // The typed foreach casts each entry to VmcSddcInterop, and the next line casts it
            // again to VmcSddc, so every entry must be both; otherwise InvalidCastException is
            // thrown outside the try.
            foreach (VmcSddcInterop objInterop in moList)
            {
                var operationTarget = (VmcSddc) objInterop;

                // Caption and action message both carry the SDDC name, so the prompt names its
                // target.
                var caption = string.Format(Strings.NewVmcSddcSiteRecoveryInstance_DoWork_Caption, operationTarget.Name);
                var actionMessage =
                    string.Format(
                        Strings.NewVmcSddcSiteRecoveryInstance_DoWork_ActionMessage,
                        operationTarget.Name);

                // This returns false under -WhatIf or a declined prompt, which skips the request
                // for this SDDC only.
                if (ShouldProcess(actionMessage, actionMessage, caption))
                {
                    try
                    {
                        // SrmExtensionSuffix is null when not supplied and is passed on as is.
                        var task = client.SiteRecoveryService.AddVmcSddcSrmNode(
                            client.DefaultOrganization,
                            operationTarget,
                            SrmExtensionSuffix);

                        if (task != null)
                        {
                            taskList.Add(task);
                        }
                    }
                    catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                    {
                        // The error is reported without rethrowing, so the remaining SDDCs are
                        // still handled.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                    }
                }
            }

            return taskList;
        }
    }
}
