/*
 * Looks up the SDDC groups of an organization through a contract interface and builds one interop
 * object per group. Lookups by member SDDC, by ID or by name all start from inventory responses
 * and then go through GetGroupDetails, which fetches the group's network config and multi-SDDC
 * link config and hands all three responses to the contract's CreateInstance. REST failures become
 * VimExceptions carrying the contract's ConnectionId. Single-object lookups throw them, while the
 * ID and name enumerations report each failing group as a non-terminating error and move on. Two
 * internal helpers read one member SDDC's linking or connectivity status from a group's
 * configuration.
 */
namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcGroupActions
{
    using Util = EvteTo.VimAutomation.Common.Util10.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation;
    using VimAutomation.Common.Util10;
    using VimAutomation.Common.Util10.Action;
    using VimAutomation.Sdk.Util10Ps;
    using Interop.V1.CmdletObject;
    using Types.V1.Enums;
    using ErrorCategory = VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
    using VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using Api.Inventory;
    using Api.MultiSddc;
    using Api.Network;
    using Api.Errors;

    /// <summary>
    /// Action class for getting VmcSddcGroup object(s).
    /// </summary>
    public class GetVmcSddcGroupAction
    {
        /// <summary>
        /// Supplies the connection ID, the REST lookups and the interop factory, and inherits
        /// non-terminating error reporting.
        /// </summary>
        public interface IGetVmcSddcGroupActionContract : IReportNonTerminatingError
        {
            string ConnectionId { get; }

            /// <summary>
            /// The flag decides whether deleted groups are listed; GetVmcSddcGroupBySddc always
            /// passes false, while GetVmcSddcGroupByName passes its caller's choice.
            /// </summary>
            List<SddcGroupInventoryResponse> GetSddcGroupInventoryResponse(string organizationId, bool includeDeletedSddcGroups);
            SddcGroupInventoryResponse GetSddcGroupInventoryResponse(string organizationId, string groupId);
            SddcGroupNetworkConfigResponse GetSddcGroupNetworkResponse(string organizationId, string groupId);
            SddcGroupMultiSddcLinkConfigResponse GetSddcGroupMultiSddcLinkConfigResponse(string organizationId, string groupId);
            VmcSddcGroupInterop CreateInstance(SddcGroupInventoryResponse inventoryResponse, SddcGroupNetworkConfigResponse networkConfigResponse, SddcGroupMultiSddcLinkConfigResponse multiSddcLinkConfigResponse);
        }

        private readonly IGetVmcSddcGroupActionContract _contract;

        public GetVmcSddcGroupAction(IGetVmcSddcGroupActionContract contract)
        {
            // A null contract fails here, so every later member can dereference _contract without
            // a check.
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        /// <summary>
        /// Returns null when the organization has no groups or no group includes the SDDC. Two
        /// separate try blocks give listing failures and detail failures different error IDs.
        /// </summary>
        public VmcSddcGroupInterop GetVmcSddcGroupBySddc(string organizationId, string sddcId)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            Util.ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));

            // The empty list is replaced by the contract's result, which may be null; the check
            // below covers both null and empty.
            var groupsInventory = new List<SddcGroupInventoryResponse>();
            try
            {
                groupsInventory = _contract.GetSddcGroupInventoryResponse(organizationId, false);
            }
            catch (VmcRestApiException ex)
            {
                throw ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupBySddc_GetAll_Error",
                        _contract.ConnectionId);
            }
            try
            {
                if (groupsInventory != null && groupsInventory.Any())
                {
                    // Groups are scanned in inventory order, so if the SDDC belongs to several
                    // groups only the first one is returned.
                    var group = FilterGroupsBySddc(sddcId, groupsInventory);

                    if (group == null)
                    {
                        return null;
                    }
                    return GetGroupDetails(organizationId, group.Id, group);
                }
                return null;
            }
            catch (VmcRestApiException ex)
            {
                throw ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupBySddc_Details_Error",
                        _contract.ConnectionId);
            }
        }

        /// <summary>
        /// Gets an Amazon Web Services SDDC Group created for an Organization using its ID
        /// </summary>
        /// <param name="organizationId">Organization ID</param>
        /// <param name="ids">IDs of the SDDC groups</param>
        public IEnumerable<VmcSddcGroupInterop> GetVmcSddcGroupById(string organizationId, string[] ids)
        {
            // The exception's message is the parameter name itself.
            if (string.IsNullOrEmpty(organizationId))
            {
                throw new ArgumentException(nameof(organizationId));
            }

            // Null and empty IDs are dropped before validation: {"", "g1", null} becomes {"g1"},
            // and an array holding only empty entries reaches the validator as an empty array.
            ids = ids?.Where(x => !string.IsNullOrEmpty(x)).ToArray();
            Util.ParameterValidator.ValidateNotNullOrEmpty(ids, "Id");

            // Because this method is an iterator, the argument checks above only run when
            // enumeration starts, not when the method is called.
            foreach (var id in ids)
            {
                VmcSddcGroupInterop vmcSddcGroupInterop;

                try
                {
                    vmcSddcGroupInterop = GetVmcSddcGroupById(organizationId, id);
                }
                catch (NotFoundApiException ex)
                {
                    // A not-found group gets its own ObjectNotFound error naming both IDs; it is
                    // reported and the loop continues, so one bad ID does not stop the rest.
                    VimException vimEx = new VimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroup_ById_NotFound",
                            ErrorCategory.ObjectNotFound,
                            string.Format("SDDC Group with ID '{0}' in organization with ID '{1}' was not found.", id, organizationId),
                            VimExceptionSeverity.NonTerminating,
                            innerException: ex, connectionId: _contract.ConnectionId);

                    _contract.ReportNonTerminatingError(vimEx);
                    continue;
                }
                catch (VmcRestApiException ex)
                {
                    // Any other REST failure for this ID is also reported rather than thrown, and
                    // the loop goes on to the next ID.
                    VimException vimEx = ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroup_ById_Error",
                            _contract.ConnectionId);

                    _contract.ReportNonTerminatingError(vimEx);
                    continue;
                }

                yield return vmcSddcGroupInterop;
            }
        }

        /// <summary>
        /// Fetches one inventory response and its details; any REST exception propagates to the
        /// catch blocks of the public overload.
        /// </summary>
        private VmcSddcGroupInterop GetVmcSddcGroupById(string organizationId, string id)
        {
            var groupInventoryResponse = _contract.GetSddcGroupInventoryResponse(organizationId, id);
            return GetGroupDetails(organizationId, id, groupInventoryResponse);
        }

        /// <summary>
        /// Also an iterator, so the organization check and the inventory request are deferred until
        /// enumeration begins.
        /// </summary>
        public IEnumerable<VmcSddcGroupInterop> GetVmcSddcGroupByName(string organizationId, IList<string> names, bool includeDeletedGroups)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));

            // Null names are skipped and each remaining name becomes a case-insensitive wildcard,
            // so "prod*" matches "Prod-East"; when names is null the pattern list stays null and
            // is never used.
            var namesAsWildcardPatterns = names?.Where(name => name != null)
                .Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase)).ToList();

            var groupsInventory = new List<SddcGroupInventoryResponse>();
            try
            {
                groupsInventory =_contract.GetSddcGroupInventoryResponse(organizationId, includeDeletedGroups);
            }
            catch (VmcRestApiException ex)
            {
                throw ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupByName_Error",
                        _contract.ConnectionId);
            }

            if (groupsInventory != null && groupsInventory.Any())
            {
                // 'groupsInventory' contains all SDDC Groups, but we need only a subset of them.
                // Check whether 'names' parameter was specified. If no, then the full collection should be returned.
                // Otherwise, check whether the SDDC Group name in the collection is a known name by
                // using WildcardPattern matching logic, and create a sub-collection with only those SDDC Groups.
                bool requestedGroupsByNames = names?.Any() == true;
                // Filtering applies whenever names has any entry, even one that was null and so
                // produced no pattern.
                groupsInventory = requestedGroupsByNames
                    ? groupsInventory.Where(sddcGroup => CommonUtil.MatchAny(namesAsWildcardPatterns, sddcGroup.Name)).ToList()
                    : groupsInventory;
                foreach (var groupInventory in groupsInventory)
                {
                    VmcSddcGroupInterop vmcSddcGroupInterop;

                    try
                    {
                        vmcSddcGroupInterop = GetGroupDetails(organizationId, groupInventory.Id, groupInventory);
                    }
                    catch (VmcRestApiException ex)
                    {
                        // A detail failure for one group is reported as non-terminating and that
                        // group is skipped.
                        VimException vimEx = ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupMemberVCenterLinkingStatus_Error",
                                _contract.ConnectionId);

                        _contract.ReportNonTerminatingError(vimEx);
                        continue;
                    }

                    yield return vmcSddcGroupInterop;
                }
            }   
        }

        /// <summary>
        /// Returns null when the group's vCenter info has no entry for the SDDC; more than one
        /// entry with that SDDC ID makes SingleOrDefault throw.
        /// </summary>
        internal VCenterLinkingStatus? GetVmcSddcGroupMemberVCenterLinkingStatus(string organizationId, string sddcId, string groupId)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            Util.ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));
            Util.ParameterValidator.ValidateNotNullOrEmpty(groupId, nameof(groupId));

            SddcGroupMultiSddcLinkConfigResponse multiSddcLinkConfigResponse;
            try
            {
                multiSddcLinkConfigResponse = _contract.GetSddcGroupMultiSddcLinkConfigResponse(organizationId, groupId);
            }
            catch (VmcRestApiException ex)
            {
                throw ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupMemberVCenterLinkingStatus_Error",
                        _contract.ConnectionId);
            }

            var result = multiSddcLinkConfigResponse.VcenterInfo.Where(x => x.SddcId == sddcId)
                .SingleOrDefault()?.Status;

            // Underscores are removed before conversion, so "ENABLE_REQUESTED" becomes
            // "ENABLEREQUESTED"; a null status skips conversion and yields null.
            var linkingStatus = result == null ? (VCenterLinkingStatus?)null : Util.ConvertUtil.StringToEnumNullable<VCenterLinkingStatus>(
                string.Join("", result.Split('_'))); // ENABLE_REQUESTED to EnableRequested

            return linkingStatus;
        }

        internal VmcSddcGroupMemberConnectivityStatus? GetVmcSddcGroupMemberConnectivityStatus(string organizationId, string sddcId, string groupId)
        {
            Util.ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            Util.ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));
            Util.ParameterValidator.ValidateNotNullOrEmpty(groupId, nameof(groupId));

            SddcGroupNetworkConfigResponse networkConfigResponse;
            try
            {
                networkConfigResponse = _contract.GetSddcGroupNetworkResponse(organizationId, groupId);
            }
            catch (VmcRestApiException ex)
            {
                throw ex.ToVimException("Vmc_GetVmcSddcGroupAction_GetVmcSddcGroupMemberConnectivityStatus_Error",
                    _contract.ConnectionId);
            }

            // Every level is null-conditional, so a missing trait or SDDC list gives a null state.
            // The state string is converted as-is, without the underscore removal used for linking
            // status.
            var status = networkConfigResponse?.Traits?.AwsRealizedSddcConnectivityTrait?.Sddcs?
                .SingleOrDefault(x => x.SddcId == sddcId)?.State;

            return Util.ConvertUtil.StringToEnumNullable<VmcSddcGroupMemberConnectivityStatus>(status);
        }

        /// <summary>
        /// The first group whose included members have a DeploymentId whose string form equals
        /// sddcId exactly wins; groups without membership data are passed over.
        /// </summary>
        private static SddcGroupInventoryResponse FilterGroupsBySddc(string sddcId, List<SddcGroupInventoryResponse> groupsInventory)
        {
            foreach (var groupInventory in groupsInventory)
            {
                var groupMember = groupInventory.Membership?.Included?.Select(y => y.DeploymentId.ToString());
                bool isGroupMember = groupMember?.Contains(sddcId) == true;
                if (isGroupMember)
                {
                    return groupInventory;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes two sequential requests keyed by id and passes the inventory response through
        /// unchanged. Exceptions are not caught here, so each caller chooses between throwing and
        /// reporting.
        /// </summary>
        private VmcSddcGroupInterop GetGroupDetails(string organizationId, string id, SddcGroupInventoryResponse groupInventoryResponse)
        {
            var networkConfigResponse = _contract.GetSddcGroupNetworkResponse(organizationId, id);
            var multiSddcLinkConfigResponse = _contract.GetSddcGroupMultiSddcLinkConfigResponse(organizationId, id);

            return _contract.CreateInstance(groupInventoryResponse, networkConfigResponse, multiSddcLinkConfigResponse);
        }
    }
}
