/*
 * Reads security, uplink teaming and override policies of distributed switches and portgroups from
 * the server and wraps each as a policy object with a fresh id, a type name and the connection id.
 * The security and override getters share one path: check the API version against 4.0, assert the
 * EvteTo implementation, then turn each entry of GetPortSettings into a policy. The teaming getter
 * instead fetches the portgroup and switch views itself and reports per-portgroup errors without
 * stopping. All four are iterators, so nothing runs, not even the null check, until enumeration
 * begins.
 */
namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
    using System;
    using System.Collections.Generic;
    using EvteTo.Vim;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
    using EvteTo.VimAutomation.Vds.Interop.V1;
    using EvteTo.VimAutomation.Vds.Interop.V1.Service;
    using EvteTo.VimAutomation.Vds.Types.V1;
    using EvteTo.VimAutomation.Vds.Types.V1.Policy;
    using EvteTo.VimAutomation.ViCore.Util10;
    using NET = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
    using VimPolicy = EvteTo.Vim.EvteToDVSPortSetting;

    #region Implementation

    #region VDPolicyService

    /// <summary>
    /// Service for performing VDS related policy operations in PowerCLI core.
    /// </summary>
    internal partial class VDPolicyServiceImpl : VDPolicyService
    {
        #region VDPolicyService Members
        #region Get

        /// <summary>
        /// Because this is an iterator, the ArgumentNullException surfaces on the first MoveNext,
        /// not when the method is called.
        /// </summary>
        public IEnumerable<VDSwitchPolicy> GetVDSwitchSecurityPolicy(VDSwitchInterop[] switches)
        {
            if (switches == null)
            {
                throw new ArgumentNullException("switches");
            }

            // Runs before any port settings are read, so the version is checked once for the whole
            // batch.
            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            // Every switch must be a EvteTo distributed switch, because the port settings are cast
            // to EvteTo-specific types below.
            VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll(switches, x => x));

            // Each pair has a port setting as its key and, as its value, the switch it was read
            // from, which becomes the owner of the returned policy.
            var configToViObject = GetPortSettings(switches);

            foreach (var pair in configToViObject)
            {
                // GetValueOrDefault below turns an unset flag into false, while Inherited is
                // passed through as stored.
                var securityPolicy = (EvteTo.Vim.EvteToDVSPortSetting)pair.Key;

                // ToString("N") gives 32 hex digits with no hyphens, so each call hands out ids
                // unrelated to earlier results.
                yield return new VDSwitchSecurityPolicyImpl(
                    Guid.NewGuid().ToString("N"),
                    "VDSwitchSecurityPolicy",
                    ConnectionId,
                    pair.Value,
                    securityPolicy.SecurityPolicy.AllowPromiscuous.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.AllowPromiscuous.Inherited,
                    securityPolicy.SecurityPolicy.ForgedTransmits.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.ForgedTransmits.Inherited,
                    securityPolicy.SecurityPolicy.MacChanges.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.MacChanges.Inherited);
            }
        }

        public IEnumerable<VDPortgroupPolicy> GetVDPortgroupSecurityPolicy(VDPortgroupInterop[] portgroups)
        {
            if (portgroups == null)
            {
                throw new ArgumentNullException("portgroups");
            }

            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            // Portgroups are checked through their parent switch, so the cast assumes each
            // portgroup's VDSwitch is a VDSwitchInterop.
            VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll<VDPortgroupInterop, VDSwitchInterop>(portgroups, x => (VDSwitchInterop)x.VDSwitch));

            var configToViObject = GetPortSettings(portgroups);

            foreach (var pair in configToViObject)
            {
                var securityPolicy = (EvteTo.Vim.EvteToDVSPortSetting)pair.Key;

                yield return new VDPortgroupSecurityPolicyImpl(
                    Guid.NewGuid().ToString("N"),
                    "VDPortgroupSecurityPolicy",
                    ConnectionId,
                    pair.Value,
                    securityPolicy.SecurityPolicy.AllowPromiscuous.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.AllowPromiscuous.Inherited,
                    securityPolicy.SecurityPolicy.ForgedTransmits.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.ForgedTransmits.Inherited,
                    securityPolicy.SecurityPolicy.MacChanges.Value.GetValueOrDefault(),
                    securityPolicy.SecurityPolicy.MacChanges.Inherited);
            }
        }

        /// <summary>
        /// Works one portgroup at a time, so a failure on one portgroup is reported and the rest
        /// are still returned.
        /// </summary>
        public IEnumerable<VDPortgroupPolicy> GetVDPortgroupUplinkTeamingPolicy(VDPortgroupInterop[] portgroup)
        {
            if (portgroup == null)
            {
                throw new ArgumentNullException("portgroup");
            }

            foreach (var viNetPortgroupIF in portgroup)
            {
                // C# forbids yield return inside a try that has a catch, so the policy is built
                // into this local and yielded after the try.
                EvteTo.VimAutomation.Vds.Types.V1.VDPortgroupUplinkTeamingPolicy viTeamingPolicy = null;

                try
                {
                    // Both views are fetched fresh from the server; a failed lookup or a null view
                    // ends up in the catch below.
                    var portgroupMor = _client.VdsVimClient.GetView(MoHelper.ConvertToViNetMoRef(viNetPortgroupIF.Id), null) as DistributedVirtualPortgroup;
                    var switchMor = _client.VdsVimClient.GetView(portgroupMor.Config.DistributedVirtualSwitch, null) as DistributedVirtualSwitch;

                    string[] activePorts;
                    string[] standbyPorts;
                    NET.LoadBalancingPolicy loadBalancing;
                    NET.NetworkFailoverDetectionPolicy networkFailover;

                    // A portgroup with no default port config or no teaming policy yields nothing
                    // and raises no error.
                    if (portgroupMor.Config.DefaultPortConfig != null)
                    {
                        var teamingPolicy = ((VimPolicy)portgroupMor.Config.DefaultPortConfig).UplinkTeamingPolicy;

                        if (teamingPolicy != null)
                        {
                            // Fills the active and standby uplink names and the load balancing and
                            // failover settings used below.
                            ExtractTeamingPolicyInfo(teamingPolicy, out activePorts, out standbyPorts, out loadBalancing, out networkFailover);

                            // Failback is the inverse of RollingOrder.Value: a false or null value
                            // gives true. NotifySwitches counts only when explicitly true. Unused
                            // adapters come from GetUnusedAdapters, given the standby and active
                            // lists and the uplink port names of the parent switch.
                            viTeamingPolicy = new VDPortgroupUplinkTeamingPolicyImpl(
                                Guid.NewGuid().ToString("N"),
                                "VDPortgroupUplinkTeamingPolicy",
                                ConnectionId,
                                standbyPorts,
                                teamingPolicy.RollingOrder.Value != true,
                                teamingPolicy.RollingOrder.Inherited,
                                networkFailover,
                                teamingPolicy.FailureCriteria != null && teamingPolicy.FailureCriteria.CheckBeacon != null && teamingPolicy.FailureCriteria.CheckBeacon.Inherited,
                                loadBalancing,
                                teamingPolicy.Policy != null && teamingPolicy.Policy.Inherited,
                                teamingPolicy.NotifySwitches != null && teamingPolicy.NotifySwitches.Value == true,
                                teamingPolicy.NotifySwitches != null && teamingPolicy.NotifySwitches.Inherited,
                                activePorts,
                                GetUnusedAdapters(standbyPorts, activePorts, ((EvteTo.Vim.DVSNameArrayUplinkPortPolicy)switchMor.Config.UplinkPortPolicy).UplinkPortName),
                                teamingPolicy.UplinkPortOrder != null && teamingPolicy.UplinkPortOrder.Inherited,
                                viNetPortgroupIF);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The raw server exception is converted with this message key so it is
                    // reported like other core errors.
                    var vimError = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPolicyServiceImpl_GetVDPortgroupUplinkTeamingPolicy_Error", ex);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimError);
                    // Skips the yield below, so a portgroup that failed produces no result.
                    continue;
                }

                // Still null when the portgroup had no default port config or teaming policy.
                if (viTeamingPolicy != null)
                {
                    yield return viTeamingPolicy;
                }
            }
        }

        /// <summary>
        /// Same prelude as the security getters, but the values come from the portgroup's own
        /// policy, not from its port setting.
        /// </summary>
        public IEnumerable<VDPortgroupPolicy> GetVDPortgroupOverridePolicy(VDPortgroupInterop[] portgroups)
        {
            if (portgroups == null)
            {
                throw new ArgumentNullException("portgroups");
            }

            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll<VDPortgroupInterop, VDSwitchInterop>(portgroups, x => (VDSwitchInterop)x.VDSwitch));

            var configToViObject = GetPortSettings(portgroups);

            foreach (var pair in configToViObject)
            {
                // The owner object exposes the server-side portgroup through ExtensionData; the
                // port setting key of the pair is not used here.
                var viPortgroup = (DistributedVirtualPortgroup)((EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData)pair.Value).ExtensionData;
                // The portgroup policy carries the per-setting override flags and the
                // reset-at-disconnect flag, passed to the result in that order.
                var overridePolicy = (EvteTo.Vim.EvteToDVSPortgroupPolicy)viPortgroup.Config.Policy;

                yield return new VDPortgroupOverridePolicyImpl(
                    Guid.NewGuid().ToString("N"),
                    "VDPortgroupOverridePolicy",
                    ConnectionId,
                    pair.Value,
                    overridePolicy.BlockOverrideAllowed,
                    overridePolicy.SecurityPolicyOverrideAllowed,
                    overridePolicy.VlanOverrideAllowed,
                    overridePolicy.ShapingOverrideAllowed,
                    overridePolicy.UplinkTeamingOverrideAllowed,
                    overridePolicy.PortConfigResetAtDisconnect);
            }
        }

        #endregion Get

        #endregion
    }

    #endregion

    #endregion
}
