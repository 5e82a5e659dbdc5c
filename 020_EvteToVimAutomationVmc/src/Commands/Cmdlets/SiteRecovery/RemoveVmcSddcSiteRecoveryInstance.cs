/*
 * Removes the given site recovery instances, with one confirmation and one
 * SiteRecoveryService.RemoveVmcSddcSrmNode call per instance in the client's default organization.
 * The non-null tasks are returned. GetMoListFromCmdletParameter is not overridden here, and DoWork
 * ignores moList and reads SiteRecoveryInstance directly.
 */
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.SiteRecovery
{
    [Cmdlet(VerbsCommon.Remove, "VmcSddcSiteRecoveryInstance", SupportsShouldProcess = true,
        ConfirmImpact = ConfirmImpact.High)]
    public class RemoveVmcSddcSiteRecoveryInstance : VmcBaseCmdlet
    {
        /// <summary>
        /// ValidateNotNullOrEmpty rejects a null or empty array and null elements before DoWork
        /// runs.
        /// </summary>
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public IVmcSddcSrmInstance[] SiteRecoveryInstance { get; set; }
    
        /// <summary>
        /// Parameter used to define whether the cmdlet is ran in an "async fashion".
        /// </summary>
        [Parameter]
        public SwitchParameter RunAsync { get; set; }

        protected override bool ShouldRunAsync => RunAsync;

        protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
        {
            var taskList = new List<TaskInterop>();

            foreach (IVmcSddcSrmInstance toBeDeletedSrmInstance in SiteRecoveryInstance)
            {
                // Each element is cast to IVmcSddcSiteRecoveryInstance to reach its SDDC; an
                // element not of that type throws InvalidCastException, and a missing SDDC leaves
                // the name empty in the text.
                var caption = string.Format(Strings.RemoveVmcSddcSiteRecoveryInstance_DoWork_Caption, ((IVmcSddcSiteRecoveryInstance)toBeDeletedSrmInstance).Sddc?.Name);
                var actionMessage =
                    string.Format(
                        Strings.RemoveVmcSddcSiteRecoveryInstance_DoWork_ActionMessage,
                        ((IVmcSddcSiteRecoveryInstance)toBeDeletedSrmInstance).Sddc?.Name);

                // A decline or -WhatIf skips only this instance.
                if (ShouldProcess(actionMessage, actionMessage, caption))
                {
                    try
                    {
                        var task = client.SiteRecoveryService.RemoveVmcSddcSrmNode(
                            client.DefaultOrganization,
                            toBeDeletedSrmInstance);
                        if (task != null)
                        {
                            taskList.Add(task);
                        }
                    }
                    catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                    {
                        // Errors are reported for each instance, and the loop continues.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                    }
                }
            }

            // The list is empty when nothing was confirmed or every call failed or returned null.
            return taskList;
        }
    }
}
