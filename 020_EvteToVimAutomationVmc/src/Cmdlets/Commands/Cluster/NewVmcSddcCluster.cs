/*
 * Requests a new cluster in each given SDDC using the host count, and optionally the CPU core
 * count and host type, and collects the tasks the service returns. One confirmation prompt covers
 * all SDDCs, and declining it returns an empty list. A VimException on one SDDC goes to the shared
 * error service, and the remaining SDDCs are still handled.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Vmc.Commands.Cmdlets;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;


namespace EvteTo.VimAutomation.Vmc.Cmdlets.Commands.Cluster
{
   /// <summary>
   /// The cmdlet sets new SDDC Cluster for the given SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VmcSddcCluster", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(typeof(VmcSddcCluster))]
   public class NewVmcSddcCluster : VmcBaseCmdlet
   {
      /// <summary>
      /// ValidateRange rejects 0 and negative values at binding time, so the service always
      /// receives at least one host.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateRange(1, Int32.MaxValue)]
      public int HostCount { get; set; }

      /// <summary>
      /// This is nullable so that leaving it out passes null to the service rather than a core
      /// count.
      /// </summary>
      [Parameter]
      [ValidateRange(1, Int32.MaxValue)]
      [ValidateNotNullOrEmpty]
      public Int32? HostCpuCoresCount { get; set; }

      [Parameter(ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VmcSddc))]
      [ValidateNotNullOrEmpty]
      public VmcSddc[] Sddc { get; set; }

      /// <summary>
      /// This is nullable, like HostCpuCoresCount, so that omitting it passes null to the service.
      /// </summary>
      [Parameter]
      public VmcHostTypeEnum? HostType { get; set; }

      protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
      {
         List<TaskInterop> RunningTasks = new List<TaskInterop>();

         string caption = Strings.NewVmcSddcCluster_DoWork_Caption;
         string actionMessage = Strings.NewVmcSddcCluster_DoWork_ActionMessage;

         // The prompt is asked once before the loop, so one confirmation creates clusters on every
         // SDDC in Sddc.
         if (!ShouldProcess(actionMessage, actionMessage, caption))
         {
            return RunningTasks;
         }

         // The loop reads the bound Sddc parameter directly and ignores moList.
         foreach (VmcSddc sddc in Sddc)
         {
            try
            {
               TaskInterop runningTask = cmdletClient.SddcClusterService.NewVmcSddcCluster(sddc, HostCount, HostCpuCoresCount, HostType);
               // Only non-null tasks are kept, so the list can be shorter than Sddc. For example,
               // with three SDDCs where one call throws, two tasks are returned.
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

         return RunningTasks;
      }

   }
}
