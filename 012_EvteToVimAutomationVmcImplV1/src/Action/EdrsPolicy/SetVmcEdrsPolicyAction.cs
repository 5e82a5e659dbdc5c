/*
 * Builds an EDRS policy model from the caller's values and submits it for one cluster through an
 * injected contract, which also turns the returned task into a trackable one with a progress
 * description. The three overloads differ only in how much of the policy they fill. The first
 * always enables EDRS and can add a scale-up increment override. The obsolete one sets the enable
 * flag and the host bounds, and the last sets only the enable flag. Any failure after validation
 * is converted, reported as a non-terminating error and turned into a null return, so a caller
 * gets either a task or null.
 */
using System;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using Strings = EvteTo.VimAutomation.Vmc.Impl.Resources.Strings;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.EdrsPolicy
{
    internal class SetVmcEdrsPolicyAction
    {
        private readonly ISetVmcEdrsPolicyContract _contract;

        internal SetVmcEdrsPolicyAction(ISetVmcEdrsPolicyContract contract)
        {
            // Rejecting a null contract here means a missing dependency fails at construction
            // instead of on the first policy call.
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        /// <summary>
        /// There is no disable switch in this overload, so the policy it sends always has EDRS
        /// enabled. The host counts are widened to long with Convert.ToInt64, which cannot
        /// overflow, and min and max are not compared with each other here.
        /// </summary>
        internal TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, string edrsType, int maxHostCount,
            int minHostCount, int? scaleUpHostIncrement)
        {
            ParameterValidator.ValidateNotNullOrEmpty(cluster, nameof(cluster));
            ParameterValidator.ValidateNotNullOrEmpty(edrsType, nameof(edrsType));

            try
            {
                // The description is the resource text, a space and the cluster name, so a cluster
                // named "C1" yields "<resource text> C1".
                var progressDescription = Strings.SetVmcEdrsPolicyAction_ProgressDescription + " " + cluster.Name;

                var edrsPolicy = new evteto.model.EdrsPolicy();
                edrsPolicy.SetEnableEdrs(true);
                edrsPolicy.SetMaxHosts(Convert.ToInt64(maxHostCount));
                edrsPolicy.SetMinHosts(Convert.ToInt64(minHostCount));
                edrsPolicy.SetPolicyType(edrsType);

                // The overrides object is attached only when an increment is supplied. With null
                // the request carries no overrides, and with 2 it carries an override whose
                // increment is 2L.
                if (scaleUpHostIncrement.HasValue)
                {
                    var scaleUpHostIncrementObj = new evteto.model.EdrsPolicyOptionsOverrides();
                    scaleUpHostIncrementObj.SetScaleUpHostIncrement(Convert.ToInt64(scaleUpHostIncrement.Value));
                    edrsPolicy.SetEdrsPolicyOptionsOverrides(scaleUpHostIncrementObj);
                }

                // The remote call and the task conversion both sit inside the try, so a failure in
                // either ends in the soft report below rather than an exception.
                var task = _contract.SetVmcEdrsPolicy(cluster, edrsPolicy);

                return _contract.ToVmcTask(task, progressDescription);
            }
            catch (Exception e)
            {
                // Use soft error reporting!
                _contract.ReportNonTerminatingError((VimException)e.ToCisException("SetVmcEdrsPolicyAction.SetVmcEdrsPolicy"));
            }

            // Reached only after the catch has reported the error, so null here means the failure
            // was already written out as non-terminating.
            return null;
        }

        [Obsolete("Use the method that supports scaleUpHostIncrement")]
        internal TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, string edrsType, int maxHostCount, int minHostCount, bool disable)
        {
            ParameterValidator.ValidateNotNullOrEmpty(cluster, nameof(cluster));
            ParameterValidator.ValidateNotNullOrEmpty(edrsType, nameof(edrsType));

            try
            {
                var progressDescription = Strings.SetVmcEdrsPolicyAction_ProgressDescription + " " + cluster.Name;

                var edrsPolicy = new evteto.model.EdrsPolicy();
                // The flag is inverted: disable=false sends EnableEdrs=true.
                edrsPolicy.SetEnableEdrs(!disable);
                edrsPolicy.SetMaxHosts(Convert.ToInt64(maxHostCount));
                edrsPolicy.SetMinHosts(Convert.ToInt64(minHostCount));
                edrsPolicy.SetPolicyType(edrsType);

                var task = _contract.SetVmcEdrsPolicy(cluster, edrsPolicy);

                return _contract.ToVmcTask(task, progressDescription);
            }
            catch (Exception e)
            {
                // Use soft error reporting!
                _contract.ReportNonTerminatingError((VimException)e.ToCisException("SetVmcEdrsPolicyAction.SetVmcEdrsPolicy"));
            }

            return null;
        }

        /// <summary>
        /// Only the enable flag is set on the model; the host bounds and policy type are left unset
        /// in the request.
        /// </summary>
        internal TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, bool disable)
        {
            ParameterValidator.ValidateNotNullOrEmpty(cluster, nameof(cluster));

            try
            {
                var progressDescription = Strings.SetVmcEdrsPolicyAction_ProgressDescription + " " + cluster.Name;

                var edrsPolicy = new evteto.model.EdrsPolicy();
                edrsPolicy.SetEnableEdrs(!disable);

                var task = _contract.SetVmcEdrsPolicy(cluster, edrsPolicy);

                return _contract.ToVmcTask(task, progressDescription);
            }
            catch (Exception e)
            {
                // Use soft error reporting!
                _contract.ReportNonTerminatingError((VimException)e.ToCisException("SetVmcEdrsPolicyAction.SetVmcEdrsPolicy"));
            }

            return null;
        }

        /// <summary>
        /// The contract combines the remote EDRS calls with soft error reporting and autoscaler
        /// task conversion, which this class uses for ToVmcTask.
        /// </summary>
        internal interface ISetVmcEdrsPolicyContract : IReportNonTerminatingError, IVmcAutoscalerTaskConverter
        {
            IVmcEdrsPolicyInterop CreateInstance(evteto.model.EdrsPolicy view, VmcSddcCluster cluster);
            evteto.model.Task SetVmcEdrsPolicy(VmcSddcCluster cluster, evteto.model.EdrsPolicy edrsPolicy);
        }
    }
}
