using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;



namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   /// <summary>
   /// The cmdlet returns a list of VMC Organizations for an account.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VmcOrganization", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
   [OutputType(typeof(VmcOrganization))]
   public class GetVmcOrganization : VmcBaseCmdlet
   {
      private const string DEFAULT_PARAMETER_SET = "Default";
      private const string ID_PARAMETER_SET = "Id";

      // INPUT Parameters
      /// <summary>
      ///   Output only the VmcOrganization object with a Id in the provided collection.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ParameterSetName = ID_PARAMETER_SET)]
      public string[] Id { get; set; }

      /// <summary>
      ///   Output only the VmcOrganization object with a name in the provided collection.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Position = 0)]
      public string[] Name { get; set; }

      /// <summary>
      /// Passed with Name to the by-name lookup; it is in the default set only, so it cannot be
      /// combined with Id.
      /// </summary>
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
      public SwitchParameter ListAvailable { get; set; }

      /// <summary>
      /// The main method that gets called once for each Cmdlet invocation.
      /// </summary>
      protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // Only the two named sets exist; any other set name writes nothing.
            if (this.ParameterSetName == DEFAULT_PARAMETER_SET)
            {
               // Name may be null here, in which case the service decides what to return.
               this.WriteObject(client.OrganizationService.GetVmcOrganizationByName(Name, ListAvailable), true);
            }
            // GetVmcOrganization by ID
            else if (this.ParameterSetName == ID_PARAMETER_SET)
            {
               this.WriteObject(client.OrganizationService.GetVmcOrganizationById(Id), true);
            }
         }
         catch (VimException ve)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
         }

         return null;
      }

      protected override void EndProcessingErrorHandled()
      {
         // Only names are checked for misses; unmatched ids produce no not-found error from this
         // step.
         this._outputHelper.ReportErrorIfNotFound(this.Name);
         base.EndProcessingErrorHandled();
      }
   }
}
