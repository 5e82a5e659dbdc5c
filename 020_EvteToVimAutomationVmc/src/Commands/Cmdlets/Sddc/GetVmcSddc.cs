/*
 * Implements Get-VmcSddc, which looks up SDDCs in the client's default organization through
 * SddcService.GetSddc and writes every returned SDDC to the pipeline. The parameter set picks the
 * lookup: explicit ids, names with an optional include-deleted switch, or names within given SDDC
 * groups. For the group set, GetMoListFromCmdletParameter registers SddcGroup, and DoWork reads
 * the groups back from moList, issuing one query per group. Once processing ends, the requested
 * names go to the output helper's not-found reporting before the base class finishes.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
   /// <summary>
   /// Retrieve SDDCs.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VmcSddc",
      DefaultParameterSetName = "ByFilter",
      SupportsShouldProcess = false)]
   [OutputType(new Type[] { typeof(VmcSddc) })]
   public class GetVmcSddc : VmcBaseCmdlet
   {
      /// <summary>
      /// Specifies the ids of the SDDCs to get.
      /// </summary>
      [Parameter(ParameterSetName = "ById",
         Mandatory = true)]
      public string[] Id { get; set; }

      /// <summary>
      /// Flag to include deleted SDDCs.
      /// </summary>
      [Parameter(ParameterSetName = "ByFilter")]
      public SwitchParameter IncludeDeleted { get; set; }

      /// <summary>
      /// Specifies the names of the SDDCs to get.
      /// </summary>
      [Parameter(ParameterSetName = "ByGroup")]
      [Parameter(ParameterSetName = "ByFilter",
         Position = 1)]
      public string[] Name { get; set; }

      /// <summary>
      /// Specifies the SDDC group to get SDDCs that belong to.
      /// </summary>
      [Parameter(ParameterSetName = "ByGroup",
         Mandatory = true)]
      [ObnArgumentTransformation(new Type[] { typeof(VmcSddcGroup) },
         Critical = true)]
      public VmcSddcGroup[] SddcGroup { get; set; }

      protected override void EndProcessingErrorHandled()
      {
         // Name is null in the ById set, and it is passed as it stands.
         _outputHelper.ReportErrorIfNotFound(Name);
         base.EndProcessingErrorHandled();
      }

      protected override MoListParameters GetMoListFromCmdletParameter()
      {
         // Only the SddcGroup value is registered, so in the ById and ByFilter sets the entry is
         // null and DoWork ignores moList.
         var parameters = new MoListParameters(isServerParameterObnOnly: true);
         parameters.Add("SddcGroup", SddcGroup);
         return parameters;
      }

      protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
      {
         switch (ParameterSetName)
         {
            // A VimException is not caught in this branch, unlike the other two, so it leaves
            // DoWork.
            case "ById":
               {
                  // By Id.
                  WriteObject(client.SddcService.GetSddc(client.DefaultOrganization, Id), true);
               }
               break;
            case "ByFilter":
               {
                  try {
                     // The true flag makes WriteObject enumerate the returned collection and emit
                     // each SDDC separately. A VimException is passed to the error service rather
                     // than stopping the cmdlet.
                     WriteObject(client.SddcService.GetSddc(client.DefaultOrganization, Name, IncludeDeleted), true);
                  } catch (VimException e) {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                  }
               } break;
            case "ByGroup":
               {
                  // Each group gets its own query and its own try/catch, so a failure for one
                  // group still lets the remaining groups be queried.
                  foreach (var item in moList)
                  {
                     // The cast assumes moList holds only VmcSddcGroup items; any other type
                     // throws InvalidCastException.
                     var sddcGroup = (VmcSddcGroup) item;

                     try {
                        WriteObject(client.SddcService.GetSddc(client.DefaultOrganization, Name, sddcGroup), true);
                     } catch (VimException e) {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                     }
                  }
               }
               break;
         }

         // Results are written directly, so no tasks are returned.
         return null;
      }
   }
}
