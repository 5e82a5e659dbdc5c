/*
 * Exposes AWS connected-account and compatible-subnet lookups to cmdlets, always scoped to the
 * client's default organization. Each public method builds a fresh action object and hands it a
 * private contract class. The contract adapts two things: the remote API service, fetched from the
 * client's connection service at call time, and the client's connection id, which is stamped onto
 * every wrapper object the contract creates. The action drives the query and calls back into the
 * contract to fetch raw views and turn each one into an interop object.
 */
using System.Collections.Generic;
using evteto.vmc.model;
using evteto.vmc.orgs.account_link;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.AwsActions;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
    public class AwsAccountServiceImpl : AwsAccountService
    {
        /// <summary>
        /// Supplies the connection service, the default organization and the connection id; every
        /// lookup depends on it, so it is held for the service's lifetime.
        /// </summary>
        readonly VmcCmdletClientImpl _cmdletClient;

        public AwsAccountServiceImpl(VmcCmdletClientImpl cmdletClient)
        {
            this._cmdletClient = cmdletClient;
        }

        /// <summary>
        /// Resolved again on each read rather than cached, so it follows whatever connection
        /// service the client currently holds; the cast throws InvalidCastException if that service
        /// does not derive from CisConnectionServiceBase.
        /// </summary>
        private ConnectedAccounts _awsConnectedAccountsApi
        {
            get { return ((CisConnectionServiceBase)_cmdletClient.ViewCisClient.ConnectionService).GetService<ConnectedAccounts>(); }
        }

        private CompatibleSubnets _compatibleSubnetsApi
        {
            get { return ((CisConnectionServiceBase)_cmdletClient.ViewCisClient.ConnectionService).GetService<CompatibleSubnets>(); }
        }

        /// <summary>
        /// The three account lookups differ only in which action method they call; callers never
        /// pass the organization, which always comes from DefaultOrganization.
        /// </summary>
        public IEnumerable<AwsAccountInterop> GetAwsAccountById(IList<string> idList)
        {
            GetAwsAccountAction action = new GetAwsAccountAction(new GetAwsAccountActionContract(this._awsConnectedAccountsApi, this._cmdletClient));
            return action.GetAwsAccountById(this._cmdletClient.DefaultOrganization, idList);
        }

        public IEnumerable<AwsAccountInterop> GetAwsAccountByAccountNumber(IList<string> accountNumbers)
        {
            GetAwsAccountAction action = new GetAwsAccountAction(new GetAwsAccountActionContract(this._awsConnectedAccountsApi, this._cmdletClient));
            return action.GetAwsAccountByAccountNumber(this._cmdletClient.DefaultOrganization, accountNumbers);
        }

        public IEnumerable<AwsAccountInterop> GetAwsAccount()
        {
            GetAwsAccountAction action = new GetAwsAccountAction(new GetAwsAccountActionContract(this._awsConnectedAccountsApi, this._cmdletClient));
            return action.GetAwsAccount(this._cmdletClient.DefaultOrganization);
        }
        
        /// <summary>
        /// Only the account's Id is forwarded, so a null awsAccount fails with
        /// NullReferenceException before any remote call.
        /// </summary>
        public IEnumerable<AwsVpcSubnetInterop> GetAwsVpcSubnet(AwsAccount awsAccount, string region)
        {
            GetAwsVpcSubnetAction action = new GetAwsVpcSubnetAction(new GetAwsVpcSubnetActionContract(this._compatibleSubnetsApi, this._cmdletClient));
            return action.GetAwsVpcSubnet(this._cmdletClient.DefaultOrganization, awsAccount.Id, region);
        }

        /// <summary>
        /// Adapter handed to GetAwsAccountAction: it fetches raw connected accounts for an
        /// organization and provider, and wraps each one with the client's connection id.
        /// </summary>
        private class GetAwsAccountActionContract : GetAwsAccountAction.IGetAwsAccountActionContract
        {
            private readonly ConnectedAccounts _awsConnectedAccountsApi;
            private readonly VmcCmdletClientImpl _cmdletClient;

            public GetAwsAccountActionContract(ConnectedAccounts awsConnectedAccountsApi,
                VmcCmdletClientImpl cmdletClient)
            {
                this._awsConnectedAccountsApi = awsConnectedAccountsApi;
                this._cmdletClient = cmdletClient;
            }

            public List<AwsCustomerConnectedAccount> GetAwsAccount(string organization, string provider)
            {
                return this._awsConnectedAccountsApi.Get(organization, provider);
            }

            public AwsAccountInterop CreateAwsAccount(AwsCustomerConnectedAccount view)
            {
                return new AwsAccountImpl(view, this._cmdletClient.ConnectionId);
            }
        }

         private class GetAwsVpcSubnetActionContract : GetAwsVpcSubnetAction.IGetAwsVpcSubnetActionContract
         {
            private readonly CompatibleSubnets _awsCompatibleSubnetsApi;

            private readonly VmcCmdletClientImpl _cmdletClient;

            public GetAwsVpcSubnetActionContract(
               CompatibleSubnets awsCompatibleSubnetsApi,
               VmcCmdletClientImpl cmdletClient)
            {
               _awsCompatibleSubnetsApi = awsCompatibleSubnetsApi;
               _cmdletClient = cmdletClient;
            }

            public AwsCompatibleSubnets GetAwsVpcSubnet( string organization, string linkedAccountId, string region)
            {
               // Only organization, account id and region are filled in; the remaining five
               // arguments of Get are passed as null.
               return _awsCompatibleSubnetsApi.Get(organization, linkedAccountId, region, null, null, null, null, null);
            }
            public AwsVpcSubnetInterop CreateAwsVpcSubnet(SubnetInfo subnetView, VpcInfoSubnets vpcView)
            {
               // The VPC view gets its own wrapper, and both it and the subnet carry the same
               // connection id, which keeps the pair tied to one connection.
               return new AwsVpcSubnetImpl(subnetView,new AwsVpcImpl(vpcView,_cmdletClient.ConnectionId), _cmdletClient.ConnectionId);
            }
         }
    }
}
