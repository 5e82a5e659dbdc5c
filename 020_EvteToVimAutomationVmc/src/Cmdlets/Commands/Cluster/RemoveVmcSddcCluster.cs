/*
 * Requests deletion of each passed or piped cluster in the default organization and returns the
 * deletion tasks the service hands back. The class derives from the serverless base, so it has no
 * Server parameter, and the client comes from the connection the base supplies. Each cluster gets
 * its own confirmation and its own VimException handling.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Cmdlets;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Vmc.Commands.Resources;


namespace EvteTo.VimAutomation.Vmc.Cmdlets.Commands.Cluster
{
   /// <summary>
   /// The cmdlet removes a sddc cluster by cluster id under a given SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VmcSddcCluster", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   public class RemoveVmcSddcCluster : VmcServerlessBaseCmdlet
   {
      [Parameter(ValueFromPipeline = true, Mandatory = true)]
      [Alias("Cluster")]
      [ValidateNotNullOrEmpty]
      public VmcSddcCluster[] VmcSddcCluster { get; set; }

      protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
      {
         List<TaskInterop> RunningTasks = new List<TaskInterop>();

         string caption = Strings.RemoveVmcSddcCluster_DoWork_Caption;

         foreach (var vmcSddcCluster in VmcSddcCluster)
         {
            // Confirmation is asked per cluster, so declining one skips only that cluster. With
            // ConfirmImpact.High, PowerShell prompts under the default confirm preference.
            if (ShouldProcess(Strings.RemoveVmcSddcCluster_DoWork_ActionMessage, caption))
            {
               try
               {
                   TaskInterop runningTask = cmdletClient.SddcClusterService.RemoveVmcSddcCluster(vmcSddcCluster, cmdletClient.DefaultOrganization);

                   // A null task is not added, so the result can hold fewer tasks than clusters.
                   if (runningTask != null)
                   {
                       RunningTasks.Add(runningTask);
                   }
               }
               catch (VimException ve)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               }
            }
         }

         return RunningTasks;
      }
   }
}
