/*
 * Serves the site recovery cmdlet operations by pairing an action class with a small contract
 * object that forwards to the service stubs. The constructor resolves the site recovery, SDDC and
 * SRM node stubs once, and they stay read-only afterwards. Each public method builds a new action
 * and contract per call, then delegates. The read methods use a contract that fetches views and
 * wraps them as cmdlet output objects. The add and remove methods use contracts that post or
 * delete SRM nodes and turn the returned task view into a TaskInterop.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.SiteRecoveryActions;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   public class SiteRecoveryServiceImpl : ISiteRecoveryService
   {
      private readonly evteto.vmc.draas.SiteRecovery _siteRecoveryApi;
      private readonly evteto.vmc.orgs.Sddcs _sddcApi;
      private readonly evteto.vmc.draas.SiteRecoverySrmNodes _srmNodesApi;

      private readonly VmcCmdletClientImpl _cmdletClient;

		/// <summary>
		/// All three stubs are resolved here, so every later call in this class and in the contract
		/// objects it builds reuses the same instances.
		/// </summary>
		public SiteRecoveryServiceImpl(VmcCmdletClientImpl cmdletClient)
		{
         _cmdletClient = cmdletClient;
         _siteRecoveryApi = cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.vmc.draas.SiteRecovery>();
			_sddcApi = cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.vmc.orgs.Sddcs>();
         _srmNodesApi = cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.vmc.draas.SiteRecoverySrmNodes>();
      }
		
		/// <summary>
		/// Builds a read-only contract for the action. Any non-terminating error the action reports
		/// through that contract goes to the core error service instead of being thrown.
		/// </summary>
		public IEnumerable<IVmcSddcSiteRecovery> GetVmcSddcSiteRecovery(string organizationId, VmcSddc sddc)
		{
			var action = new GetVmcSddcSiteRecoveryAction(
				new GetVmcSiteRecoveryContractImpl(_cmdletClient, _sddcApi, _siteRecoveryApi));
			return action.GetSiteRecovery(organizationId, sddc);
		}
		
		/// <summary>
		/// Uses the same contract and action type as the method above, but asks the action for one
		/// output object per SRM node rather than one per SDDC.
		/// </summary>
		public IEnumerable<IVmcSddcSiteRecoveryInstance> GetVmcSddcSiteRecoveryInstance(string organizationId, VmcSddc sddc)
		{
			var action = new GetVmcSddcSiteRecoveryAction(
				new GetVmcSiteRecoveryContractImpl(_cmdletClient, _sddcApi, _siteRecoveryApi));
			return action.GetSddcSiteRecoveryInstance(organizationId, sddc);
		}
		
		/// <summary>
		/// The extension suffix goes to the action, which supplies the provision config to the
		/// contract. The contract's ToVmcTask yields null when the service returns no task.
		/// </summary>
		public TaskInterop AddVmcSddcSrmNode(string organizationId, VmcSddc sddc, string srmExtensionSuffix)
		{
			var action = new NewVmcSddcSiteRecoveryInstanceAction(
				new NewVmcSddcSiteRecoveryInstanceContractImpl(_cmdletClient, _sddcApi, _siteRecoveryApi, _srmNodesApi));
			return action.NewVmcSddcSiteRecoveryInstance(organizationId, sddc, srmExtensionSuffix);
		}

		/// <summary>
		/// Only the caller-supplied node object and organization id reach the action, which
		/// extracts the ids the contract's delete call needs.
		/// </summary>
		public TaskInterop RemoveVmcSddcSrmNode(string organizationId, IVmcSddcSrmInstance srmNode)
		{
			var action = new RemoveVmcSddcSiteRecoveryInstanceAction(
				new RemoveVmcSddcSiteRecoveryInstanceContractImpl(_cmdletClient, _sddcApi, _siteRecoveryApi, _srmNodesApi));
			return action.RemoveVmcSddcSiteRecoveryInstance(organizationId, srmNode);
		}

		/// <summary>
		/// Read-path contract. It also implements IReportNonTerminatingError so failures for one
		/// item can be reported without throwing from here.
		/// </summary>
		private class GetVmcSiteRecoveryContractImpl : GetVmcSddcSiteRecoveryAction.IGetVmcSddcSiteRecoveryContract, IReportNonTerminatingError
      {
			protected readonly evteto.vmc.draas.SiteRecovery _siteRecoveryApi;
			protected readonly evteto.vmc.orgs.Sddcs _sddcApi;
			protected readonly VmcCmdletClientImpl _cmdletClient;

         public GetVmcSiteRecoveryContractImpl(VmcCmdletClientImpl cmdletClient, evteto.vmc.orgs.Sddcs sddcApi, 
				evteto.vmc.draas.SiteRecovery siteRecoveryApi)
			{
            _cmdletClient = cmdletClient;
            _siteRecoveryApi = siteRecoveryApi;
				_sddcApi = sddcApi;
			}

         public evteto.vmc.draas.model.SiteRecovery GetSiteRecovery(string organizationId, string sddcId)
         {
            return _siteRecoveryApi.Get(organizationId, sddcId);
         }

         public evteto.vmc.model.Sddc GetSddc(string organizationId, string sddcId)
         {
				return _sddcApi.Get(organizationId, sddcId);
			}

         /// <summary>
         /// Tags the output with this client's connection id, so results stay tied to the
         /// connection that produced them.
         /// </summary>
         public IVmcSddcSiteRecovery CreateSiteRecoveryInstance(evteto.vmc.draas.model.SiteRecovery siteRecoveryView, evteto.vmc.model.Sddc sddcView)
			{
				return new VmcSddcSiteRecoveryImpl(_cmdletClient.ConnectionId, siteRecoveryView, sddcView);
			}

         /// <summary>
         /// VmcSddcSrmInstanceImpl takes the SDDC view before the site recovery view, the reverse
         /// of this method's parameter order.
         /// </summary>
         public IVmcSddcSiteRecoveryInstance CreateSiteRecoveryNodeInstance(evteto.vmc.draas.model.SiteRecovery siteRecoveryView, evteto.vmc.model.Sddc sddcView, evteto.vmc.draas.model.SrmNode srmNodeView)
			{
				return new VmcSddcSrmInstanceImpl(_cmdletClient.ConnectionId, sddcView, siteRecoveryView, srmNodeView);
			}

         /// <summary>
         /// Hands the exception to the shared core error service rather than rethrowing it.
         /// </summary>
         public void ReportNonTerminatingError(VimException exception)
         {
				CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
			}
		}

		/// <summary>
		/// Provisioning contract. Creating the node and converting its task are separate calls, so
		/// the action can wrap the task with its own description.
		/// </summary>
		private class NewVmcSddcSiteRecoveryInstanceContractImpl : NewVmcSddcSiteRecoveryInstanceAction.INewVmcSddcSiteRecoveryInstanceContract, IVmcDraasTaskConverter
      {
			protected readonly evteto.vmc.draas.SiteRecovery _siteRecoveryApi;
			protected readonly evteto.vmc.draas.SiteRecoverySrmNodes _srmNodesApi;
			protected readonly evteto.vmc.orgs.Sddcs _sddcApi;
			protected readonly VmcCmdletClientImpl _cmdletClient;

			public NewVmcSddcSiteRecoveryInstanceContractImpl(VmcCmdletClientImpl cmdletClient, 
				evteto.vmc.orgs.Sddcs sddcApi, evteto.vmc.draas.SiteRecovery siteRecoveryApi, 
				evteto.vmc.draas.SiteRecoverySrmNodes srmNodesApi)
			{
            _cmdletClient = cmdletClient;
            _siteRecoveryApi = siteRecoveryApi;
				_sddcApi = sddcApi;
				_srmNodesApi = srmNodesApi;
			}

         /// <summary>
         /// Posts the provision config to the SRM nodes endpoint and returns the service's task
         /// view for the asynchronous operation.
         /// </summary>
         public evteto.vmc.draas.model.Task NewSiteRecoveryInstance(string organizationId, string sddcId, evteto.vmc.draas.model.ProvisionSrmConfig provisionSrmConfig)
         {
            return _srmNodesApi.Post(organizationId, sddcId, provisionSrmConfig);
         }

			public TaskInterop ToVmcTask(evteto.vmc.draas.model.Task taskView, string description)
			{
				// A missing task view becomes a null TaskInterop instead of an exception from the
				// extension method.
				if (taskView == null)
				{
					return null;
				}

				return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
			}
		}

		/// <summary>
		/// Removal contract. Its shape matches the provisioning contract, but it calls the SRM
		/// nodes delete endpoint.
		/// </summary>
		private class RemoveVmcSddcSiteRecoveryInstanceContractImpl : RemoveVmcSddcSiteRecoveryInstanceAction.IRemoveVmcSddcSiteRecoveryInstanceContract, IVmcDraasTaskConverter
		{
			protected readonly evteto.vmc.draas.SiteRecovery _siteRecoveryApi;
			protected readonly evteto.vmc.draas.SiteRecoverySrmNodes _srmNodesApi;
			protected readonly evteto.vmc.orgs.Sddcs _sddcApi;
			protected readonly VmcCmdletClientImpl _cmdletClient;

			public RemoveVmcSddcSiteRecoveryInstanceContractImpl(VmcCmdletClientImpl cmdletClient,
				evteto.vmc.orgs.Sddcs sddcApi, evteto.vmc.draas.SiteRecovery siteRecoveryApi,
				evteto.vmc.draas.SiteRecoverySrmNodes srmNodesApi)
			{
				_cmdletClient = cmdletClient;
				_siteRecoveryApi = siteRecoveryApi;
				_sddcApi = sddcApi;
				_srmNodesApi = srmNodesApi;
			}

         /// <summary>
         /// Deletes a single SRM node by id and returns the task view that tracks the removal.
         /// </summary>
         public evteto.vmc.draas.model.Task RemoveSiteRecoveryInstance(string organizationId, string sddcId, string srmNodeId)
         {
            return _srmNodesApi.Delete(organizationId, sddcId, srmNodeId);
         }

			public TaskInterop ToVmcTask(evteto.vmc.draas.model.Task taskView, string description)
			{
				// Same null guard as in the provisioning contract.
				if (taskView == null)
				{
					return null;
				}

				return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
			}
		}
	}
}
