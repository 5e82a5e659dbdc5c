/*
 * Fetches the Site Recovery details of each given SDDC in the default organization and writes them
 * to the pipeline. Sddc is mandatory and is handed to the base as the managed-object list. DoWork
 * then queries once per SDDC in moList. A VimException for one SDDC goes to the shared error
 * service while the loop moves on to the next SDDC.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Commands.Cmdlets;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;


namespace EvteTo.VimAutomation.Vmc.Cmdlets.Commands.Cluster
{
   /// <summary>
   /// The cmdlet returns a instance of VMC SDDC SDDC Site Recovery Appliance for a SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VmcSddcSiteRecovery", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(IVmcSddcSiteRecovery))]
   public class GetVmcSddcSiteRecovery : VmcBaseCmdlet
   {
      // INPUT Parameters

      /// <summary>
      ///   The VmcSddc which defines the target of the operation.
      /// </summary>
      [Parameter(ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VmcSddc), Critical = true)]
      public VmcSddc[] Sddc { get; set; }

      protected override MoListParameters GetMoListFromCmdletParameter()
      {
         MoListParameters result = new MoListParameters(true);
         // The key is the property name "Sddc".
         result.Add(nameof(Sddc), Sddc);
         return result;
      }

      protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
      {
         // Each moList element is cast to VmcSddc by the foreach, so an element of another type
         // throws InvalidCastException.
         foreach (VmcSddc sddcCmdletObject in moList)
         {
            try
            {
                this.WriteObject(client.SiteRecoveryService.GetVmcSddcSiteRecovery(client.DefaultOrganization, sddcCmdletObject), true);
            }
            catch (VimException ve)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
            }
         }

         // Returns null because results are written directly and no tasks are produced.
         return null;
      }
   }
}
