/*
 * Implements Remove-VmcSddc, which deletes one or more SDDCs through SddcService.RemoveVmcSddc.
 * SDDCs arrive by argument or pipeline. GetMoListFromCmdletParameter registers them so that DoWork
 * receives them as moList. Each deletion is confirmed separately through ShouldProcess, and the
 * non-null tasks are collected and returned to the base class. The RunAsync switch is exposed
 * through ShouldRunAsync.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
   /// <summary>
   /// Deletes an SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VmcSddc", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   public class RemoveVmcSddc : VmcBaseCmdlet
   {
      [Parameter(Position = 0,
         ValueFromPipeline = true,
         Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new Type[] { typeof(VmcSddc) })]
      public VmcSddc[] Sddc { get; set; }

      /// <summary>
      /// The switch is passed unchanged to RemoveVmcSddc.
      /// </summary>
      [Parameter]
      public SwitchParameter Force { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// The base class reads this override to learn whether the switch was given.
      /// </summary>
      protected override bool ShouldRunAsync { get { return RunAsync; } }

      protected override MoListParameters GetMoListFromCmdletParameter()
      {
         var parameters = new MoListParameters(isServerParameterObnOnly: true);
         parameters.Add("Sddc", Sddc);
         return parameters;
      }

      protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();
         string shouldProcessCaption = Strings.RemoveVmcSddc_DoWork_Caption;

         // The cast assumes every moList item is a VmcSddcInterop; any other type throws
         // InvalidCastException.
         foreach (VmcSddcInterop sddc in moList)
         {
            string shouldProcessMessage = string.Format(Strings.RemoveVmcSddc_DoWork_ActionMessage, sddc.Name);
            // The prompt is built and shown per SDDC, so declining one skips only that SDDC.
            if (ShouldProcess(shouldProcessMessage, shouldProcessMessage, shouldProcessCaption))
            {
               try {
                  TaskInterop vmcTask = cmdletClient.SddcService.RemoveVmcSddc(sddc, Force);
                  // A null task is left out, so the returned list can be shorter than the number
                  // of SDDCs removed.
                  if (vmcTask != null) {
                     tasks.Add(vmcTask);
                  }
               } catch (VimException e) {
                  // The error is reported and the loop moves on to the next SDDC.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               }
            }
         }

         return tasks;
      }
   }
}
