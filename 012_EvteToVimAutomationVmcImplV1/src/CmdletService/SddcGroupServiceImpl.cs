/*
 * Serves SDDC group lookups: by name, by id, by member SDDC, and a member's connectivity and
 * vCenter linking status. Each call creates a GetVmcSddcGroupAction wrapping a new contract that
 * shares one SddcGroupClient built in the constructor. The contract fetches inventory, network
 * connectivity config and multi-SDDC link config responses through that client and combines them
 * into VmcSddcGroupImpl objects. Calls that take no organization use the client's
 * DefaultOrganization.
 */
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcGroupActions;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.MultiSddc;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System.Collections.Generic;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   public class SddcGroupServiceImpl : SddcGroupService
   {
      #region Private members

      #region Contructors
      private readonly VmcCmdletClient _cmdletClient;
      private readonly SddcGroupClient _sddcGroupClient;

      public SddcGroupServiceImpl(VmcCmdletClient cmdletClient)
      {
         _cmdletClient   = cmdletClient;
         // A single SddcGroupClient is created here and handed to every contract, so all lookups
         // from this service use the same client.
         _sddcGroupClient = new SddcGroupClient(cmdletClient);
      }

      #endregion
      #endregion Private members

      #region ISddcGroupService Members

      /// <summary>
      /// A null or empty names list is passed unchanged to the action, which decides how it
      /// filters.
      /// </summary>
      public IEnumerable<VmcSddcGroupInterop> GetSddcGroup(string organizationId, IList<string> names, bool includeDeletedGroups)
      {
         var action = new GetVmcSddcGroupAction(new GetVmcSddcGroupContract(_cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcGroupByName(organizationId, names, includeDeletedGroups);
      }
      
      /// <summary>
      /// sddc must not be null, since only its Id is sent to the action.
      /// </summary>
      public VmcSddcGroupInterop GetSddcGroup(string organizationId, VmcSddc sddc)
      {
         var action = new GetVmcSddcGroupAction(new GetVmcSddcGroupContract(_cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcGroupBySddc(organizationId, sddc.Id);
      }
      
      /// <summary>
      /// Both sddc and group must be non-null because only their Ids are forwarded; the result is
      /// nullable, so a missing status comes back as null.
      /// </summary>
      public VmcSddcGroupMemberConnectivityStatus? GetSddcGroupMemberConnectivityStatus(string organizationId, VmcSddc sddc, VmcSddcGroup group)
      {
         var action = new GetVmcSddcGroupAction(new GetVmcSddcGroupContract(_cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcGroupMemberConnectivityStatus(organizationId, sddc.Id, group.Id);
      }
      
      public VCenterLinkingStatus? GetSddcGroupMemberVCenterLinkingStatus(string organizationId, VmcSddc sddc, VmcSddcGroup group)
      {
         var action = new GetVmcSddcGroupAction(new GetVmcSddcGroupContract(_cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcGroupMemberVCenterLinkingStatus(organizationId, sddc.Id, group.Id);
      }

      /// <summary>
      /// Searches only the default organization; there is no overload here that takes an
      /// organization for id lookups.
      /// </summary>
      public IEnumerable<VmcSddcGroupInterop> GetSddcGroupById(string[] id)
      {
         var action = new GetVmcSddcGroupAction(new GetVmcSddcGroupContract(_cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcGroupById(_cmdletClient.DefaultOrganization, id);
      }
      
      /// <summary>
      /// The string array is passed as the IList parameter of the overload above, with the
      /// organization taken from DefaultOrganization.
      /// </summary>
      public IEnumerable<VmcSddcGroupInterop> GetSddcGroup(string[] name, bool includeDeletedSddcGroups)
      {
         return GetSddcGroup(_cmdletClient.DefaultOrganization,
                             name,
                             includeDeletedSddcGroups);
      }
      #endregion

      /// <summary>
      /// Adapts the shared SddcGroupClient to the get action's contract and sends non-terminating
      /// errors to the core error service.
      /// </summary>
      private class GetVmcSddcGroupContract : GetVmcSddcGroupAction.IGetVmcSddcGroupActionContract, IReportNonTerminatingError
      {
         protected readonly VmcCmdletClient                        _cmdletClient;
         protected readonly SddcGroupClient                       _sddcGroupClient;

         /// <summary>
         /// Connection Id.
         /// </summary>
         public string ConnectionId { get { return _cmdletClient.ConnectionId; } }

         public GetVmcSddcGroupContract(VmcCmdletClient cmdletClient,
                                        SddcGroupClient sddcGroupClient)
         {
            _cmdletClient   = cmdletClient;
            _sddcGroupClient = sddcGroupClient;
         }

         /// <summary>
         /// The group object is built from three separate responses, so the action must fetch
         /// inventory, network config and link config before calling this.
         /// </summary>
         public VmcSddcGroupInterop CreateInstance(SddcGroupInventoryResponse inventoryResponse, SddcGroupNetworkConfigResponse networkConfigResponse, SddcGroupMultiSddcLinkConfigResponse multiSddcLinkConfigResponse)
         {
            return new VmcSddcGroupImpl(_cmdletClient.ConnectionId, inventoryResponse, networkConfigResponse, multiSddcLinkConfigResponse);
         }

         /// <summary>
         /// The list overload returns every group in the organization, and the flag decides whether
         /// deleted groups are included; the overload below fetches one group by id.
         /// </summary>
         public List<SddcGroupInventoryResponse> GetSddcGroupInventoryResponse(string organizationId, bool includeDeletedSddcGroups)
         {
            return _sddcGroupClient.GetSddcGroupsInventory(organizationId, includeDeletedSddcGroups);
         }

         public SddcGroupInventoryResponse GetSddcGroupInventoryResponse(string organizationId, string groupId)
         {
            return _sddcGroupClient.GetSddcGroupInventory(organizationId, groupId);
         }

         public SddcGroupNetworkConfigResponse GetSddcGroupNetworkResponse(string organizationId, string groupId)
         {
            return _sddcGroupClient.GetNetworkConnectivityConfig(organizationId, groupId);
         }

         public SddcGroupMultiSddcLinkConfigResponse GetSddcGroupMultiSddcLinkConfigResponse(string organizationId, string groupId)
         {
            return _sddcGroupClient.GetMultiSddcLinkConfig(organizationId, groupId);
         }

         /// <summary>
         /// Errors go to the core error service instead of being thrown, which lets a lookup over
         /// many groups continue past one that fails.
         /// </summary>
         public void ReportNonTerminatingError(VimException exception)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }
      }
   }
}
