/*
 * Reads the site recovery state of one SDDC through a caller-supplied contract and turns it into
 * cmdlet objects, either one object for the whole add-on or one per SRM node. Both public methods
 * follow the same path: they validate the inputs, fetch the SDDC, fetch its site recovery record
 * only if the SDDC came back, and then build results through the contract. A binding error that
 * stands for an empty 204 reply is swallowed, so the caller gets a list instead of a failure.
 * Every other error is rethrown as a CIS exception keyed per method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SiteRecoveryActions
{
    using Util = EvteTo.VimAutomation.Common.Util10.Util;
    public class GetVmcSddcSiteRecoveryAction
    {
        /// <summary>
        /// Supplies the remote reads and the object factories, so the action holds no state beyond
        /// this contract.
        /// </summary>
        public interface IGetVmcSddcSiteRecoveryContract : IReportNonTerminatingError
        {
            evteto.vmc.draas.model.SiteRecovery GetSiteRecovery(string organizationId, string sddcId);

            evteto.vmc.model.Sddc GetSddc(string organizationId, string sddcId);

            /// <summary>
            /// Create IVmcSddcSiteRecovery instance using SiteRecovery object.
            /// </summary>
            /// <returns>IVmcSddcSiteRecovery</returns>
            IVmcSddcSiteRecovery CreateSiteRecoveryInstance(
                evteto.vmc.draas.model.SiteRecovery siteRecoveryView, evteto.vmc.model.Sddc sddcView);

            /// <summary>
            /// Create IVmcSddcSiteRecoveryInstance instance using SiteRecovery and SrmNode objects.
            /// </summary>
            /// <returns>IVmcSddcSiteRecoveryInstance</returns>
            IVmcSddcSiteRecoveryInstance CreateSiteRecoveryNodeInstance(
                evteto.vmc.draas.model.SiteRecovery siteRecoveryView, evteto.vmc.model.Sddc sddcView, evteto.vmc.draas.model.SrmNode srmView);
        }

        private readonly IGetVmcSddcSiteRecoveryContract _contract;

        public GetVmcSddcSiteRecoveryAction(IGetVmcSddcSiteRecoveryContract contract)
        {
            // Failing at construction keeps a missing contract from surfacing later as a null
            // reference inside a call.
            _contract = contract ?? throw new ArgumentNullException("contract");
        }

        /// <summary>
        /// Returns a list of zero or one item: one when both the SDDC and its site recovery record
        /// are non-null, none otherwise.
        /// </summary>
        public IEnumerable<IVmcSddcSiteRecovery> GetSiteRecovery(string organizationId, VmcSddc sddc)
        {
            #region parameter validation

            Util.ParameterValidator
                .ValidateNotNullOrEmpty(organizationId, "organizationId");
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(sddc, "sddc");
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(sddc.Id, "Id");

            #endregion

            var result = new List<IVmcSddcSiteRecovery>();

            try
            {
                // The SDDC is fetched first, and a null reply skips the site recovery query
                // entirely.
                var getSddcResponse = _contract.GetSddc(
                     organizationId,
                     sddc.Id);

                if (getSddcResponse != null)
                {
                    var getSiteRecoveryResponse = _contract.GetSiteRecovery(organizationId, sddc.Id);

                    if (getSiteRecoveryResponse != null)
                    {
                        var resultInstance = _contract.CreateSiteRecoveryInstance(getSiteRecoveryResponse, getSddcResponse);
                        result.Add(resultInstance);
                    }
                }
            }
            catch (AggregateException e)
            {
                // This handler runs before the general one. The first inner exception that is not
                // the no-content case rethrows the whole aggregate, not that single inner
                // exception. If every inner exception is no-content, the list is returned empty,
                // because the add happens only after every call in the try has succeeded.
                foreach (var exception in e.InnerExceptions)
                {
                    if (!(CheckForSiteRecoveryNoContentException(exception)))
                        throw e.ToCisException("Vmc_GetVmcSddcSiteRecoveryAction_GetSiteRecovery");
                }
            }
            catch (Exception e)
            {
                // Any other failure is wrapped with this method's resource key, including a
                // no-content error that arrives unaggregated.
                throw e.ToCisException("Vmc_GetVmcSddcSiteRecoveryAction_GetSiteRecovery");
            }

            // Return the result list
            return result;
        }

        /// <summary>
        /// Yields one item per SRM node of the site recovery record, each built with the same SDDC
        /// and site recovery objects. No nodes, a null SDDC or a null record give an empty list.
        /// </summary>
        public IEnumerable<IVmcSddcSiteRecoveryInstance> GetSddcSiteRecoveryInstance(string organizationId, VmcSddc sddc)
        {
            #region parameter validation

            Util.ParameterValidator
                .ValidateNotNullOrEmpty(organizationId, "organizationId");
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(sddc, "sddc");
            Util.ParameterValidator
                .ValidateNotNullOrEmpty(sddc.Id, "Id");

            #endregion

            var result = new List<IVmcSddcSiteRecoveryInstance>();

            try
            {
                var getSddcResponse = _contract.GetSddc(
                     organizationId,
                     sddc.Id);

                if (getSddcResponse != null)
                {
                    var getSiteRecoveryResponse = _contract.GetSiteRecovery(organizationId, sddc.Id);

                    if (getSiteRecoveryResponse != null)
                    {
                        var getSrmNodesResult = getSiteRecoveryResponse.GetSrmNodes();

                        #region SRMInstance

                        if (getSrmNodesResult.Any())
                        {
                            foreach (var srminstance in getSrmNodesResult)
                            {
                                var resultInstance = _contract.CreateSiteRecoveryNodeInstance(getSiteRecoveryResponse, getSddcResponse, srminstance);
                                result.Add(resultInstance);
                            }
                        }

                        #endregion
                    }
                }
            }
            catch (AggregateException e)
            {
                // Uses the same filter as GetSiteRecovery, but if a no-content error arises while
                // nodes are being built, items added before it stay in the returned list.
                foreach (var exception in e.InnerExceptions)
                {
                    if (!(CheckForSiteRecoveryNoContentException(exception)))
                        throw e.ToCisException("Vmc_GetVmcSddcSiteRecoveryAction_GetSiteRecoveryNode");
                }
            }
            catch (Exception e)
            {
                throw e.ToCisException("Vmc_GetVmcSddcSiteRecoveryAction_GetSiteRecoveryNode");
            }

            // Return the result list
            return result;
        }

        /// <summary>
        /// No Content 204 is not an error scenario. NoContent Error casted as "Expected value of class evteto.vapi.data.StructValue, found evteto.vapi.data.VoidValue."
        /// </summary>
        /// <returns>bool</returns>
        private static bool CheckForSiteRecoveryNoContentException(Exception exception)
        {
            // Both checks are exact, case-sensitive string comparisons. A subclass of that
            // exception, or any change in the message wording, is not treated as no content and
            // gets rethrown.
            return exception.GetType().FullName == "evteto.vapi.provider.exception.BindingsException" && exception.Message == "Expected value of class evteto.vapi.data.StructValue, found evteto.vapi.data.VoidValue.";
        }


    }
}
