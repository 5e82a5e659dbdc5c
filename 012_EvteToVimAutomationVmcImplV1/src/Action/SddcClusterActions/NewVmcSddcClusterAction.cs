/*
 * Creates a cluster in an SDDC: it validates the inputs, builds a cluster configuration from the
 * host count and optional CPU core count, sends it through the contract and converts the returned
 * task model into a task interop object. The current overload also passes a host type and a
 * progress description built from the SDDC name, while the obsolete one passes neither. Any
 * failure of the contract calls is converted and rethrown, so the caller sees a terminating error.
 */
using System;

using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Impl.V1.Utils;
using Task = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcClusterActions
{
    public class NewVmcSddcClusterAction
    {
        #region Interfaces

        public interface INewVmcSddcClusterAction
        {
            evteto.vmc.model.Task NewVmcSddcCluster(string organizationId, string sddcId, evteto.vmc.model.ClusterConfig clusterConfig, string vmcHostTypeEnum);
            
            Task ToVmcTask(evteto.vmc.model.Task taskView, string description = null);
        }

        #endregion

        #region Constructors

        public NewVmcSddcClusterAction(INewVmcSddcClusterAction contract)
        {
            _contract = contract ?? throw new ArgumentNullException("contract");
        }

        #endregion

        #region Public methods

        [Obsolete("Use the other method that includes host type")]
        public Task NewVmcSddcCluster(int hostCount, int? hostCpuCoresCount, string organizationId, string sddcId)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            ParameterValidator.ValidateNotNullOrEmpty(sddcId, nameof(sddcId));

            // Checked after the string validation and before any config is built; a count of 0 or
            // -2 throws ArgumentException.
            if (hostCount <= 0)
            {
                throw new ArgumentException("Parameter hostCount should be positive number.");
            }

            Task result = null;
            var clusterConfig = CreateClusterConfig(hostCount, hostCpuCoresCount);
            try
            {
                // The host type argument is null and ToVmcTask gets no description, so its default
                // of null applies.
                result = _contract.ToVmcTask(_contract.NewVmcSddcCluster(organizationId, sddcId, clusterConfig, null));
            }
            catch (Exception exception)
            {
                throw exception.ToCisException("Vmc_NewVmcSddcCluster");
            }

            return result;
        }

        public Task NewVmcSddcCluster(int hostCount, int? hostCpuCoresCount, VmcHostTypeEnum? hostType, string organizationId, VmcSddc sddc)
        {
            ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));
            ParameterValidator.ValidateNotNullOrEmpty(sddc.Id, nameof(sddc.Id));

            if (hostCount <= 0)
            {
                throw new ArgumentException("Parameter hostCount should be positive number.");
            }

            Task result;
            var clusterConfig = CreateClusterConfig(hostCount, hostCpuCoresCount);
            // The progress description is formatted from sddc.Name before the request is sent.
            var description = string.Format(Resources.Strings.NewVmcSddcClusterAction_ProgressDescription, sddc.Name);

            try
            {
                // The nullable host type is converted by SddcUtils.ToApiHostType into the string
                // form the contract takes.
                result = _contract.ToVmcTask(_contract.NewVmcSddcCluster(organizationId, sddc.Id, clusterConfig, SddcUtils.ToApiHostType(hostType)), description);
            }
            catch (Exception exception)
            {
                throw exception.ToCisException("Vmc_NewVmcSddcCluster");
            }

            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The number of hosts is always set; CPU cores per host only when given, so (3, null)
        /// yields a config with just three hosts.
        /// </summary>
        private static evteto.vmc.model.ClusterConfig CreateClusterConfig(int hostCount, int? hostCpuCoresCount)
        {
            var clusterConfig = new evteto.vmc.model.ClusterConfig();
            clusterConfig.SetNumHosts(hostCount);

            if (hostCpuCoresCount.HasValue)
            {
                clusterConfig.SetHostCpuCoresCount(hostCpuCoresCount);
            }

            return clusterConfig;
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Set once by the constructor and never null afterwards.
        /// </summary>
        private readonly INewVmcSddcClusterAction _contract;

        #endregion
    }
}
