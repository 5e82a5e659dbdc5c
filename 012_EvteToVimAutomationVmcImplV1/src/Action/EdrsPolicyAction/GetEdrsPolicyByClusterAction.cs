/*
 * Looks up the EDRS policy of each given cluster in an organization and wraps each result in an
 * interop object, keeping the input order. A failure for one cluster is converted, reported as
 * non-terminating and skipped, so the remaining clusters are still processed.
 */
using System;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.EdrsPolicyAction
{
    internal class GetEdrsPolicyByClusterAction
    {
        internal readonly IGetEdrsPolicyByClusterContract _contract;

        internal GetEdrsPolicyByClusterAction(IGetEdrsPolicyByClusterContract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        /// <summary>
        /// Fetches the policy for every cluster, reporting failures softly, and returns those that
        /// succeeded.
        /// </summary>
        internal System.Collections.Generic.List<IVmcEdrsPolicyInterop> GetVmcEdrsPolicyByCluster(VmcSddcCluster[] clusters, string organization)
        {
            // Validation runs outside the per-cluster try, so bad arguments are not turned into
            // soft reports the way lookup failures are.
            ParameterValidator.ValidateNotNullOrEmpty(clusters, nameof(clusters));
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));

            var output = new System.Collections.Generic.List<IVmcEdrsPolicyInterop>();
            foreach (var cluster in clusters)
            {
                try
                {
                    // The add happens only after both the fetch and the wrapping succeed, so a
                    // failing cluster leaves no partial entry in the output.
                    var edrspolicy = _contract.GetEdrsPolicy(cluster, organization);
                    output.Add(_contract.CreateVmcEdrsPolicyInstance(edrspolicy, cluster));
                }
                catch (Exception e)
                {
                    _contract.ReportNonTerminatingError((VimException)e.ToCisException("Vmc_GetVmcEdrsPolicyAction_GetVmcEdrsPolicy"));
                }
            }
            
            // Empty if the lookup failed for every cluster.
            return output;
        }

        /// <summary>
        /// The contract supplies the remote lookup, the wrapping into an interop object and the
        /// soft error reporting used in the loop.
        /// </summary>
        internal interface IGetEdrsPolicyByClusterContract : IReportNonTerminatingError
        {
            evteto.model.EdrsPolicy GetEdrsPolicy(VmcSddcCluster cluster, string organization);
            IVmcEdrsPolicyInterop CreateVmcEdrsPolicyInstance(evteto.model.EdrsPolicy view, VmcSddcCluster cluster);
        }
    }
}
