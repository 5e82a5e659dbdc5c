using System;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using VM = evteto.vmc.model;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions
{
   /// <summary>
   /// Wraps the contract call that adds or removes hosts on an SDDC and turns the result into a
   /// trackable task, so the caller never talks to the contract directly.
   /// </summary>
   public class AddRemoveVmcSddcHostAction
   {
      private readonly INewVmcSddcHostActionContract _contract;

      public AddRemoveVmcSddcHostAction(INewVmcSddcHostActionContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException(nameof(contract));
      }

      /// <summary>
      /// Add or remove hosts to VMC SDDC
      /// </summary>
      /// <param name="organization">organization which the SDDC will be added</param>
      /// <param name="sddc">SDDC to which the new hosts will be added</param>
      /// <param name="numberOfHosts">number of hosts to add. Positive number means adding a host, negative number means removing</param>
      /// <param name="cluster">ID of the cluster new hosts will be added to</param>
      /// <returns>Common V1 Task which represent the operation</returns>
      public TaskInterop AddRemoveHost(string organization, VmcSddc sddc, int numberOfHosts, VmcSddcCluster cluster)
      {
         if (sddc == null)
         {
            throw new ArgumentException("SDDC should not null.");
         }
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));

         if (numberOfHosts == 0)
         {
            throw new ArgumentException("numberOfHosts should be positive or negative number.");
         }


         // The sign of numberOfHosts picks the action and only the magnitude is sent, so -2
         // becomes action "remove" with 2 hosts and 3 becomes "add" with 3 hosts.
         string action = (numberOfHosts > 0) ? "add" : "remove";
         numberOfHosts = Math.Abs(numberOfHosts);
         var esxConfig = new VM.EsxConfig();
         esxConfig.SetNumHosts(numberOfHosts);
         
         // A cluster with an empty id is treated like no cluster, leaving the cluster id unset in
         // the request.
         if (cluster != null && !string.IsNullOrEmpty(cluster.Id))
         {
            esxConfig.SetClusterId(cluster.Id);
         }

         // This progress text is built from sddc.Name, so a null name leaves only the prefix and a
         // trailing space.
         var progressDescription = (action == "add") ? string.Format(Strings.AddRemoveVmcSddcHostAction_AddHost_ProgressDescription, sddc.Name) :
            string.Format(Strings.AddRemoveVmcSddcHostAction_RemoveHost_ProgressDescription, sddc.Name);

         try
         {
            // Any failure from the contract or from the task conversion is rethrown through
            // ToCisException under one error id for both add and remove.
            return _contract.ToVmcTask(_contract.AddRemoveVmcSddcHost(organization, sddc.Id, esxConfig, action),  progressDescription);
         }
         catch (Exception e)
         {
            throw e.ToCisException("Vmc_AddRemoveVmcSddcHostAction_AddRemoveHost");
         }
      }


      /// <summary>
      /// Add or remove hosts to VMC SDDC
      /// </summary>
      /// <param name="organization">Organization which the SDDC will be added</param>
      /// <param name="sddcId">ID of the SDDC to which the new hosts will be added</param>
      /// <param name="numberOfHosts">number of hosts to add. Positive number means adding a host, negative number means removing</param>
      /// <param name="clusterId">ID of the cluster new hosts will be added to</param>
      /// <returns>Common V1 Task which represent the operation</returns>
      [Obsolete("Use the method with the cluster as parameter")]
      public TaskInterop AddRemoveHost(string organization, string sddcId, int numberOfHosts, string clusterId)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));

         // Zero is the only rejected count; any other int, including int.MinValue, reaches
         // Math.Abs below, which throws OverflowException for int.MinValue.
         if (numberOfHosts == 0)
         {
            throw new ArgumentException("numberOfHosts should not be positive or negative number.");
         }

         string action = (numberOfHosts > 0) ? "add" : "remove";
         numberOfHosts = Math.Abs(numberOfHosts);
         var esxConfig = new VM.EsxConfig();
         esxConfig.SetNumHosts(numberOfHosts);
         if (!String.IsNullOrEmpty(clusterId))
         {
            esxConfig.SetClusterId(clusterId);
         }

         try
         {
            // This overload passes no progress description to the task.
            return _contract.ToVmcTask(_contract.AddRemoveVmcSddcHost(organization, sddcId, esxConfig, action), null);
         }
         catch (Exception e)
         {
            throw e.ToCisException("Vmc_AddRemoveVmcSddcHostAction_AddRemoveHost");
         }
      }

      public interface INewVmcSddcHostActionContract : IVmcTaskConverter
      {
         VM.Task AddRemoveVmcSddcHost(string organization, string id, VM.EsxConfig config, string action);
      }
   }
}
