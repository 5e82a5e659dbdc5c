/*
 * Finds clusters in an organization's SDDCs, selected either by case-insensitive wildcard name
 * patterns or by exact cluster ID, and turns each into a cluster interop object. The injected
 * contract fetches SDDC models and builds the interop views, while this class filters and
 * assembles them. Fetch and conversion failures are reported as non-terminating errors instead of
 * being thrown, so callers get whatever clusters could be gathered. The ID lookup fetches SDDCs
 * eagerly but converts clusters lazily, as the caller enumerates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Impl.V1.Utils;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using System.Management.Automation;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcClusterActions
{
    public class GetVmcSddcClusterAction
    {
        #region Interfaces

        public interface IGetVmcSddcClusterAction : IVmcTaskConverter, IReportNonTerminatingError
        {
            IEnumerable<evteto.vmc.model.Sddc> ListSddc(string organization);

            evteto.vmc.model.Sddc GetSddc(string organization, string id);

            VmcSddcClusterInterop CreateVmcSddcClusterInstance(VmcSddc view, evteto.vmc.model.Cluster cluster);

            VmcSddcInterop CreateVmcSddcInstance(evteto.vmc.model.Sddc view);
        }

        #endregion

        #region Constructors

        public GetVmcSddcClusterAction(IGetVmcSddcClusterAction contract)
        {
            _contract = contract ?? throw new ArgumentNullException("contract");
        }

        #endregion

        #region Public methods
        
        public IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(IList<string> names, string organization)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));

            var clusters = new List<VmcSddcClusterInterop>();
            // Null names are dropped and every other name becomes a case-insensitive wildcard, so
            // "clu*" matches "Cluster-1"; a null names list leaves the patterns null, and that
            // null is passed to MatchAny as is.
            var namesAsWildcardPatterns = names?.Where(name => name != null).Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase)).ToList();

            var sddcs = new List<evteto.vmc.model.Sddc>();
            try
            {
                // If listing throws, the error is reported and sddcs keeps its empty initial list,
                // so the loop runs zero times and the result is empty.
                sddcs = _contract.ListSddc(organization)?.ToList();
            }
            catch (Exception exception)
            {
                _contract.ReportNonTerminatingError(exception.ToCisException("Vmc_GetVmcSddcClusterAction_GetVmcSddcCluster"));
            }
            
            foreach (var sddc in sddcs)
            {
                // Each SDDC has its own try block, so a failure while reading or converting one
                // SDDC's clusters is reported and the loop moves on to the next.
                try
                {
                   // A null SDDC, resource config or cluster list collapses the chain to null,
                   // which the check below skips; the SDDC view is rebuilt for each matching
                   // cluster.
                   var allSddcClusters = sddc?.GetResourceConfig()?.GetClusters()?.
                       Where(c => CommonUtil.MatchAny(namesAsWildcardPatterns, c.GetClusterName())).Select(c =>  _contract.CreateVmcSddcClusterInstance(_contract.CreateVmcSddcInstance(sddc), c)).ToList();

                    if (allSddcClusters != null && allSddcClusters.Any())
                    {
                        clusters.AddRange(allSddcClusters);
                    }
                }
                catch (Exception exception)
                {
                    _contract.ReportNonTerminatingError(exception.ToCisException("Vmc_GetVmcSddcClusterAction_GetVmcSddcCluster"));
                }
            }
            return clusters;
        }

        /// <summary>
        /// Re-fetches the given SDDC by its Id to read its clusters, but builds each cluster view
        /// with the caller's SDDC object rather than the fetched model.
        /// </summary>
        public IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(VmcSddc sddc, IList<string> names, string organization)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(sddc, nameof(sddc));

            var clusters = new List<VmcSddcClusterInterop>();
            var namesAsWildcardPatterns = names?.Where(name  => name != null).Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase)).ToList();

            try
            {
                var fetchedSddc = _contract.GetSddc(organization, sddc.Id);
                // If anything here throws, clusters stays the empty list; if the fetched SDDC or
                // its resource config is null, the chain yields null and null is returned.
                clusters = fetchedSddc?.GetResourceConfig()?.GetClusters().
                    Where(c => CommonUtil.MatchAny(namesAsWildcardPatterns, c.GetClusterName())).Select(c => _contract.CreateVmcSddcClusterInstance(sddc, c)).ToList();
            }
            catch (Exception exception)
            {
                _contract.ReportNonTerminatingError(exception.ToCisException("Vmc_GetVmcSddcClusterAction_GetVmcSddcCluster"));
            }

            return clusters;
        }

        /// <summary>
        /// Method implemented with a different name to avoid overloading compilation confilct due
        /// to the fact that the strings parameter evaluate to null for both cases
        /// </summary>
        public IEnumerable<VmcSddcClusterInterop> GetVmcSddcClusterById(string organization, string[] clusterIdList)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
            ParameterValidator.ValidateNotNullOrEmpty(clusterIdList, nameof(clusterIdList));

            var sddcs = new List<evteto.vmc.model.Sddc>();
            try
            {
                sddcs = _contract.ListSddc(organization).ToList();
            }
            catch (Exception exception)
            {
                _contract.ReportNonTerminatingError(exception.ToCisException("Vmc_GetVmcSddcClusterAction_GetVmcSddcCluster_ById"));
            }

            // Clusters are filtered and converted only when the caller enumerates, so exceptions
            // from that step reach the caller, not the catch above.
            return GetVmcSddcClusterById(sddcs, clusterIdList);
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Lazy iterator over the already-fetched data centers. It yields every cluster whose ID
        /// is in the list.
        /// </summary>
        private IEnumerable<VmcSddcClusterInterop> GetVmcSddcClusterById(List<evteto.vmc.model.Sddc> sddcs, string[] clusterIdList)
        {
            foreach (var sddc in sddcs)
            {
                // Each cluster ID is compared exactly and case-sensitively against the entries of
                // the list.
                var clusters = sddc?.GetResourceConfig()?.GetClusters()?.Where(c => clusterIdList.Contains(c.GetClusterId()));
                
                foreach (var cluster in clusters ?? Enumerable.Empty<evteto.vmc.model.Cluster>())
                {
                    VmcSddcInterop vmcSddcInt = _contract.CreateVmcSddcInstance(sddc);
                    VmcSddcClusterInterop cluserView = _contract.CreateVmcSddcClusterInstance(vmcSddcInt, cluster);
                    yield return cluserView;
                }
            }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Set once by the constructor and never null afterwards; every fetch, conversion and error
        /// report goes through it.
        /// </summary>
        private readonly IGetVmcSddcClusterAction _contract;

        #endregion
    }

}
