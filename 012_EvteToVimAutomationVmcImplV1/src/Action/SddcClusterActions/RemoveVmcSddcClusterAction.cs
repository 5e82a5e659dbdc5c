/*
 * Deletes a cluster from an SDDC by passing the SDDC ID, cluster ID and organization ID, in that
 * order, to the contract and converting the returned task model into a task interop object. The
 * current overload takes the cluster object and adds a progress description built from its name,
 * while the obsolete one takes raw IDs and gives no description. Failures are converted and
 * rethrown as terminating errors.
 */
using System;

using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using Task = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcClusterActions
{
    public class RemoveVmcSddcClusterAction
    {
        #region Interfaces

        public interface IRemoveVmcSddcClusterAction
        {
            evteto.vmc.model.Task RemoveVmcSddcCluster(string sddcId, string clusterId, string organizationId);
            
            Task ToVmcTask(evteto.vmc.model.Task taskView, string description = null);
        }

        #endregion

        #region Constructors

        public RemoveVmcSddcClusterAction(IRemoveVmcSddcClusterAction contract)
        {
            _contract = contract ?? throw new ArgumentNullException("contract");
        }

        #endregion

        #region Public methods

        public Task RemoveVmcSddcCluster(VmcSddcCluster cluster, string organizationId)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            // The SDDC and cluster IDs are read from the cluster object and its Sddc property, and
            // each must be non-empty.
            ParameterValidator.ValidateNotNullOrEmpty(cluster.Sddc.Id, nameof(cluster.Sddc.Id));
            ParameterValidator.ValidateNotNullOrEmpty(cluster.Id, nameof(cluster.Id));

            Task result;
            // Formatted from cluster.Name before the request and handed to ToVmcTask with the
            // returned task.
            var description = string.Format(Resources.Strings.RemoveVmcSddcClusterAction_ProgressDescription, cluster.Name);
            
            try
            {
                result = _contract.ToVmcTask(_contract.RemoveVmcSddcCluster(cluster.Sddc.Id, cluster.Id, organizationId), description);
            }
            catch (Exception exception)
            {
                throw exception.ToCisException("Vmc_RemoveVmcSddcCluster");
            }

            return result;
        }

        [Obsolete("Use the other method that takes the cluster as parameter")]
        public Task RemoveVmcSddcCluster(string sddcId, string clusterId, string organizationId)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));
            ParameterValidator.ValidateNotNullOrEmpty(clusterId, nameof(clusterId));

            Task result = null;
            try
            {
                // No description is passed, so the default of null in ToVmcTask applies.
                result = _contract.ToVmcTask(_contract.RemoveVmcSddcCluster(sddcId, clusterId, organizationId));
            }
            catch (Exception exception)
            {
                throw exception.ToCisException("Vmc_RemoveVmcSddcCluster");
            }

            return result;
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Set once by the constructor and never null afterwards.
        /// </summary>
        private readonly IRemoveVmcSddcClusterAction _contract;

        #endregion
    }
}
