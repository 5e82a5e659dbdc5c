/*
 * Fetches an organization's connected AWS accounts through an injected contract and converts each
 * into an interop object. It also offers two filters over that list: exact id match, and
 * case-insensitive wildcard match on account number. Both filters first call the full fetch, so
 * each query makes one contract call and filters in memory. Failures during the fetch and
 * conversion are rethrown through ToCisException. The not-found error raised by the id filter is
 * thrown outside that wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

using evteto.vmc.model;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.AwsActions
{
    using Util = EvteTo.VimAutomation.Common.Util10.Util;
    public class GetAwsAccountAction
    {
        private readonly IGetAwsAccountActionContract _contract;

        public GetAwsAccountAction(IGetAwsAccountActionContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public IEnumerable<AwsAccountInterop> GetAwsAccount(string organization)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            try
            {
                // The provider argument is passed as null. If the contract returns null, the
                // result is null rather than an empty list. ToList forces every CreateAwsAccount
                // call to run inside this try, so conversion errors are wrapped too.
                return _contract.GetAwsAccount(organization, null)
                    ?.Select(accountView => _contract.CreateAwsAccount(accountView))
                    .ToList();
            }
            catch (Exception ex)
            {
                // Any failure, including one from the contract or the converter, is rethrown as
                // the exception that ToCisException builds for this operation's key.
                throw ex.ToCisException("Vmc_GetAwsAccountAction_GetAwsAccount");
            }
        }

        public IEnumerable<AwsAccountInterop> GetAwsAccountById(string organization, IList<string> idList)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            Util.ParameterValidator.ValidateNotNullOrEmpty(idList, nameof(idList));

            // Matching is exact string equality on Id. For example, ids ["a","b"] against accounts
            // with ids a and c yields only account a.
            var accounts = GetAwsAccount(organization)
                ?.Where(account => idList.Contains(account.Id))
                .ToList();

            // A null fetch result and an empty match both end here. This KeyNotFoundException is
            // not passed through ToCisException.
            if (accounts == null || !accounts.Any())
            {
                // The organization fills the {0} slot; the ids, joined with commas, for example
                // "a,b", fill the {1} slot.
                throw new KeyNotFoundException(string.Format(Resources.Strings.AwsAccountServiceImpl_GetAwsAccountById_NoResult, organization, string.Join(",", idList.ToArray())));
            }

            return accounts;
        }

        public  IEnumerable<AwsAccountInterop> GetAwsAccountByAccountNumber(string organization, IList<string> accountNumbers)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            Util.ParameterValidator.ValidateNotNullOrEmpty(accountNumbers, nameof(accountNumbers));

            // Null entries are dropped, and each remaining number becomes a case-insensitive
            // wildcard. For example, "1234*" matches account number "12345678".
            var accountNumbersAsWildcardPatterns = accountNumbers
                ?.Where(accountNumber => accountNumber != null)
                .Select(accountNumber => new WildcardPattern(accountNumber, WildcardOptions.IgnoreCase))
                .ToList();

            // Unlike the id lookup, no match returns an empty list rather than throwing.
            return GetAwsAccount(organization)
                ?.Where(account => CommonUtil.MatchAny(accountNumbersAsWildcardPatterns, account.AccountNumber))
                .ToList();
        }

        public interface IGetAwsAccountActionContract
        {
            /// <summary>
            /// GetAwsAccount is used to get the connected AWS accounts of an organization.
            /// </summary>
            /// <param name="organization">Organization ID</param>
            /// <param name="provider">Cloud provider</param>
            /// <returns>Returns all AWS account information marked as connected</returns>
            List<AwsCustomerConnectedAccount> GetAwsAccount(string organization, string provider);

            AwsAccountInterop CreateAwsAccount(AwsCustomerConnectedAccount view);
        }
    }
}
