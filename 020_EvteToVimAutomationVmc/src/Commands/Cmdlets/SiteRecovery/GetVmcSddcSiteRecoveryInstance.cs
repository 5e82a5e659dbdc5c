/*
 * Looks up the site recovery instances of each given SDDC in the client's default organization and
 * writes them straight to the pipeline. The Sddc values go out through
 * GetMoListFromCmdletParameter, and DoWork queries SiteRecoveryService once per moList entry. A
 * VimException for one SDDC is reported, and the loop goes on to the next.
 */
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.SiteRecovery
{
    [Cmdlet(VerbsCommon.Get, "VmcSddcSiteRecoveryInstance", SupportsShouldProcess = false,
        ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(IVmcSddcSiteRecoveryInstance))]
    public class GetVmcSddcSiteRecoveryInstance : VmcBaseCmdlet
    {
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] {typeof(VmcSddc)}, Critical = true)]
        public VmcSddc[] Sddc { get; set; }

        protected override MoListParameters GetMoListFromCmdletParameter()
        {
            var moListParameters = new MoListParameters(true);

            moListParameters.Add(nameof(Sddc), Sddc);

            return moListParameters;
        }

        protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
        {
            foreach (VIObjectCoreInterop objInterop in moList)
            {
                var sddc = (VmcSddc) objInterop;

                try
                {
                    // Passing true enumerates a returned collection, so each instance is written
                    // as its own pipeline object.
                    WriteObject(client.SiteRecoveryService.GetVmcSddcSiteRecoveryInstance(
                        client.DefaultOrganization, sddc), true);
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                {
                    // The error is reported without rethrowing, so the remaining SDDCs are still
                    // queried.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }
            }

            // Results are already written and no tasks are created, so null is returned.
            return null;
        }
    }
}
