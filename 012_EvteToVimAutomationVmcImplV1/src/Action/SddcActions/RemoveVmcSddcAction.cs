/*
 * Starts SDDC deletion through an injected contract and wraps the returned server task as a
 * TaskInterop for the caller. Both overloads validate the organization and SDDC ID, ask the
 * contract to remove the SDDC with the force flag, and turn any failure into a CIS exception. Only
 * the overload taking a VmcSddcInterop supplies a progress description, built from the SDDC name.
 */
using System;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Util;
using VM = evteto.vmc.model;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions
{
   public class RemoveVmcSddcAction
   {
      private readonly IRemoveVmcSddcActionContract _contract;

      public RemoveVmcSddcAction(IRemoveVmcSddcActionContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException(nameof(contract));
      }
      /// <summary>
      /// Remove VmcSddc through contract
      /// </summary>
      /// <param name="organization">Organization</param>
      /// <param name="id">SDDC Identifier</param>
      /// <param name="force">Force removing SDDC</param>
      /// <returns>Common V1 Task which represent the operation.</returns>
      [System.Obsolete("Use the other method that accepts VmcSddcInterop as parameter")]
      public TaskInterop RemoveVmcSddc(string organization, string id, bool force)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(id, nameof(id));
         try
         {
            // No progress description is passed, because only the ID is known here.
            return _contract.ToVmcTask(_contract.RemoveVmcSddc(organization, id, force), null);
         }

         catch (Exception e)
         {
            throw e.ToCisException("Vmc_RemoveVmcSddcAction_RemoveVmcSddc");
         }
      }

      
      /// <summary>
      /// Remove SDDC from Vmc
      /// </summary>
      public TaskInterop RemoveVmcSddc(string organization, VmcSddcInterop sddc, bool force)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         // sddc itself must not be null, because its Id is read before any check is made.
         ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));
         try
         {
            // The formatting sits inside the try, so a failure here is also turned into a CIS
            // exception.
            string progressDescription = string.Format(Strings.RemoveVmcSddc_ProgressDescription, sddc.Name);
            return _contract.ToVmcTask(_contract.RemoveVmcSddc(organization, sddc.Id, force), progressDescription);
         }

         catch (Exception e)
         {
            throw e.ToCisException("Vmc_RemoveVmcSddcAction_RemoveVmcSddc");
         }
      }

      public interface IRemoveVmcSddcActionContract : IVmcTaskConverter
      {
         /// <summary>
         /// Returns the server task that ToVmcTask, inherited from IVmcTaskConverter, turns into
         /// the TaskInterop.
         /// </summary>
         VM.Task RemoveVmcSddc(string organization, string id, bool force);
      }
   }
}
