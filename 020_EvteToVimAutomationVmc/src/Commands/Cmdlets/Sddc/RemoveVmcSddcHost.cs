/*
 * Implements Remove-VmcSddcHost, which removes HostCount hosts from SDDCs or from given clusters
 * through SddcService.RemoveVmcSddcHost. In the Default set, the SDDCs registered by
 * GetMoListFromCmdletParameter reach DoWork as moList. In the FromCluster set DoWork iterates
 * Cluster directly and also passes each cluster's Sddc. Each removal is confirmed separately with
 * ShouldProcess. Any VimException is reported and the loop continues, and every non-null task is
 * returned to the base class.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
   /// <summary>
   /// Removes a host from an SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VmcSddcHost", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   public class RemoveVmcSddcHost : VmcBaseCmdlet
   {
      /// <summary>
      /// These names must match the attribute values and the switch cases; any other set name runs
      /// no case and returns an empty list.
      /// </summary>
      private const string DEFAULT_PARAMETER_SET = "Default";
      private const string FROMCLUSTER_PARAMETER_SET = "FromCluster";

      /// <summary>
      /// This parameter is not mandatory for PowerShell binding, though the ViParameter attribute
      /// marks it as mandatory.
      /// </summary>
      [Parameter(ValueFromPipeline = true,
         ParameterSetName = DEFAULT_PARAMETER_SET)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new Type[] { typeof(VmcSddc) })]
      public VmcSddc[] Sddc { get; set; }

      /// <summary>
      /// Clusters are not registered for moList, so this set reads them straight from the
      /// parameter.
      /// </summary>
      [Parameter(ValueFromPipeline = true,
         ParameterSetName = FROMCLUSTER_PARAMETER_SET,
         Mandatory = true)]
      public VmcSddcCluster[] Cluster { get; set; }

      /// <summary>
      /// Both sets require the count, and binding rejects values below 1.
      /// </summary>
      [Parameter(Mandatory = true,
         ParameterSetName = DEFAULT_PARAMETER_SET)]
      [Parameter(Mandatory = true,
         ParameterSetName = FROMCLUSTER_PARAMETER_SET)]
      [ValidateRangeAttribute(1, int.MaxValue)]
      public int HostCount { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      protected override bool ShouldRunAsync { get { return RunAsync; } }

      /// <summary>
      /// Only Sddc is registered, so in the FromCluster set this entry is null.
      /// </summary>
      protected override MoListParameters GetMoListFromCmdletParameter()
      {
         var parameters = new MoListParameters(isServerParameterObnOnly: true);
         parameters.Add("Sddc", Sddc);
         return parameters;
      }

      protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();
         string shouldProcessCaption = Strings.RemoveVmcSddcHost_DoWork_Caption;

         switch (ParameterSetName)
         {
            case DEFAULT_PARAMETER_SET:
               // The cast assumes every moList item is a VmcSddcInterop; any other type throws
               // InvalidCastException.
               foreach (VmcSddcInterop sddc in moList)
               {
                  // For an SDDC named "A" and HostCount 2, the resource format gets "A" and 2 as
                  // its two arguments.
                  string shouldProcessMessage = string.Format(Strings.RemoveVmcSddcHost_DoWork_ActionMessage, sddc.Name, HostCount);
                  if (ShouldProcess(shouldProcessMessage, shouldProcessMessage, shouldProcessCaption))
                  {
                     try
                     {
                        TaskInterop vmcTask = cmdletClient.SddcService.RemoveVmcSddcHost(sddc, HostCount);
                        if (vmcTask != null)
                        {
                           tasks.Add(vmcTask);
                        }
                     } catch (VimException e) {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                     }
                  }
               }
               break;

            case FROMCLUSTER_PARAMETER_SET:
               // Iterates the bound array rather than moList.
               foreach (var cluster in Cluster)
               {
                  // A null cluster or a cluster with no Sddc gives a null name in the prompt text.
                  string shouldProcessMessage = string.Format(Strings.RemoveVmcSddcHost_DoWork_ActionMessage, cluster?.Sddc?.Name, HostCount);
                  if (ShouldProcess(shouldProcessMessage, shouldProcessMessage, shouldProcessCaption))
                  {
                     try
                     {
                        // The as-cast yields null when the cluster's Sddc is not a VmcSddcInterop,
                        // and null is passed on. The cluster itself is the third argument.
                        TaskInterop vmcTask = cmdletClient.SddcService.RemoveVmcSddcHost(cluster?.Sddc as VmcSddcInterop, HostCount, cluster);
                        if (vmcTask != null)
                        {
                           tasks.Add(vmcTask);
                        }
                     } catch (VimException e) {
                        // The error is reported and the next cluster is still processed.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                     }
                  }
               }
               break;
         }

         // Holds only the non-null tasks from confirmed removals, and is empty when every prompt
         // was declined.
         return tasks;
      }
   }
}
