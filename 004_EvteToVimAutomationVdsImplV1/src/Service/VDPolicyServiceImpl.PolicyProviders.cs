/*
 * Builds policy objects for distributed switches, portgroups and ports from their port settings.
 * The three GetPolicy providers each produce a blocked-state policy per entity, with a fresh id,
 * from that entity's Blocked value and inherited flag. GetUplinkTeamingPolicy fetches each port
 * from its switch and reads the port's teaming settings. It turns them into one teaming policy
 * through ExtractTeamingPolicyInfo, ApiToLoadBalancingPolicy and GetUnusedAdapters. Every provider
 * is an iterator, so its null check, version check and server calls run only once the result is
 * enumerated, not when the method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
    internal partial class VDPolicyServiceImpl : VDPolicyService
    {
        #region Private methods

        /// <summary>
        /// Unpacks a teaming policy into plain values, and each out value falls back to Unset or an
        /// empty array when its source is missing. The out order puts standby before active, so
        /// callers must pass their variables in that order.
        /// </summary>
        private void ExtractTeamingPolicyInfo(EvtetoUplinkPortTeamingPolicy teamingPolicy, out string[] standbyUplink, out string[] activeUplink, out LoadBalancingPolicy loadBalancingPolicy, out NetworkFailoverDetectionPolicy failoverDetectionPolicy)
        {
            loadBalancingPolicy = LoadBalancingPolicy.Unset;
            // Both the policy wrapper and its value must be present; otherwise the load balancing
            // stays Unset, which also keeps a null string away from ApiToLoadBalancingPolicy.
            if (teamingPolicy.Policy != null && teamingPolicy.Policy.Value != null)
            {
                loadBalancingPolicy = ApiToLoadBalancingPolicy(teamingPolicy.Policy.Value);
            }

            failoverDetectionPolicy = NetworkFailoverDetectionPolicy.Unset;
            // A CheckBeacon of true gives BeaconProbing and false gives LinkStatus; a missing
            // criteria object, wrapper or value leaves Unset.
            if (teamingPolicy.FailureCriteria != null && teamingPolicy.FailureCriteria.CheckBeacon != null)
            {
                if (teamingPolicy.FailureCriteria.CheckBeacon.Value != null)
                {
                    if (teamingPolicy.FailureCriteria.CheckBeacon.Value == true)
                    {
                        failoverDetectionPolicy = NetworkFailoverDetectionPolicy.BeaconProbing;
                    }
                    else
                    {
                        failoverDetectionPolicy = NetworkFailoverDetectionPolicy.LinkStatus;
                    }
                }
            }

            // Empty arrays rather than null, so GetUnusedAdapters and the policy constructor
            // always get arrays even when no port order is set.
            activeUplink = new string[] {};
            standbyUplink = new string[] {};

            if (teamingPolicy.UplinkPortOrder != null)
            {
                // Each side falls back on its own, so an order with active ["Uplink 1"] and no
                // standby yields standby as an empty array.
                activeUplink = teamingPolicy.UplinkPortOrder.ActiveUplinkPort ?? new string[] {};
                standbyUplink = teamingPolicy.UplinkPortOrder.StandbyUplinkPort ?? new string[] {};
            }
        }

        /// <summary>
        /// Returns the uplinks in allAdapters that are neither active nor standby, keeping the
        /// order of allAdapters, and a null active or standby array counts as empty. For example,
        /// all [u1,u2,u3,u4], active [u1] and standby [u3] give [u2,u4]. allAdapters is copied, so
        /// the caller's array is not changed.
        /// </summary>
        private string[] GetUnusedAdapters(string[] activeAdapter, string[] standbyAdapters, string[] allAdapters)
        {
            var unusedUplink = new List<string>(allAdapters);
            var usedUplink = new List<string>();
            // Combine the active and standby uplink named arrays together
            if (activeAdapter != null)
                usedUplink.AddRange(activeAdapter);

            if (standbyAdapters != null)
                usedUplink.AddRange(standbyAdapters);

            // Remove all of the active and standby uplinks from the total set of uplinks
            foreach (var adapter in usedUplink)
                unusedUplink.Remove(adapter);

            // Return the unused uplink set
            return unusedUplink.ToArray();
        }

        /// <summary>
        /// Maps the server's policy string to the enum, ignoring case, so "LoadBalance_IP" gives
        /// LoadBalanceIP. Any unlisted string yields Unset. The string must not be null, because
        /// ToLowerInvariant is called on it.
        /// </summary>
        private LoadBalancingPolicy ApiToLoadBalancingPolicy(string policy)
        {
            var loadBalancingPolicy = LoadBalancingPolicy.Unset;

            switch (policy.ToLowerInvariant())
            {
                case "failover_explicit":
                    loadBalancingPolicy = LoadBalancingPolicy.ExplicitFailover;
                    break;

                case "loadbalance_ip":
                    loadBalancingPolicy = LoadBalancingPolicy.LoadBalanceIP;
                    break;

                case "loadbalance_loadbased":
                    loadBalancingPolicy = LoadBalancingPolicy.LoadBalanceLoadBased;
                    break;

                case "loadbalance_srcid":
                    loadBalancingPolicy = LoadBalancingPolicy.LoadBalanceSrcId;
                    break;

                case "loadbalance_srcmac":
                    loadBalancingPolicy = LoadBalancingPolicy.LoadBalanceSrcMac;
                    break;
            }

            return loadBalancingPolicy;
        }

        /// <summary>
        /// Inverse of ApiToLoadBalancingPolicy, always producing the lowercase server strings. A
        /// null policy, Unset or any value without a case returns null.
        /// </summary>
        private static string LoadBalancingPolicyToApi(LoadBalancingPolicy? policy)
        {
            var loadBalancingPolicy = (string)null;

            if (policy != null)
            {
                switch (policy)
                {
                    case LoadBalancingPolicy.ExplicitFailover:
                        loadBalancingPolicy = "failover_explicit";
                        break;

                    case LoadBalancingPolicy.LoadBalanceIP:
                        loadBalancingPolicy = "loadbalance_ip";
                        break;

                    case LoadBalancingPolicy.LoadBalanceLoadBased:
                        loadBalancingPolicy = "loadbalance_loadbased";
                        break;

                    case LoadBalancingPolicy.LoadBalanceSrcId:
                        loadBalancingPolicy = "loadbalance_srcid";
                        break;

                    case LoadBalancingPolicy.LoadBalanceSrcMac:
                        loadBalancingPolicy = "loadbalance_srcmac";
                        break;
                }
            }

            return loadBalancingPolicy;
        }

        #endregion Private methods

        #region Interop methods

        /// <summary>
        /// Each GetPortSettings entry pairs the settings (Key) with the portgroup they belong to
        /// (Value). A missing Blocked value is reported as not blocked.
        /// </summary>
        IEnumerable<VDPortgroupPolicy> VDPortgroupPolicyProvider.GetPolicy(VDPortgroupInterop[] portgroups)
        {
            if (portgroups == null)
                throw new ArgumentNullException("portgroups");

            // Checked before any settings are fetched, so an older server fails before any policy
            // is produced.
            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            foreach (var portgroupConfigSpec in this.GetPortSettings(portgroups))
            {
                var blocked = new VDPortgroupBlockedPolicyImpl(Guid.NewGuid().ToString("N"),
                                                        "VDPortgroupBlockedPolicy",
                                                        ConnectionId,
                                                        portgroupConfigSpec.Value,
                                                        portgroupConfigSpec.Key.Blocked.Value ?? false,
                                                        portgroupConfigSpec.Key.Blocked.Inherited);
                yield return blocked;
            }
        }

        /// <summary>
        /// Indexes portSettings by position, which relies on GetPortSettings returning one entry
        /// per port in the same order as the ports array.
        /// </summary>
        IEnumerable<VDPortPolicy> VDPortPolicyProvider.GetPolicy(VDPortInterop[] ports)
        {
            if (ports == null)
                throw new ArgumentNullException("ports");
            
            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            var portSettings = this.GetPortSettings(ports);

            for (int i = 0; i < ports.Length; ++i)
            {                
                var blocked = new VDPortBlockedPolicyImpl(Guid.NewGuid().ToString("N"),
                                                   "VDPortBlockedPolicy",
                                                   ConnectionId,
                                                   ports[i],
                                                   portSettings[i].Blocked.Value ?? false,
                                                   portSettings[i].Blocked.Inherited);
                yield return blocked;    
            }
        }

        /// <summary>
        /// Works port by port, with a switch view lookup and a port fetch for each. It has no API
        /// version check, and a failing port is reported and skipped, so the result can be shorter
        /// than the input.
        /// </summary>
        IEnumerable<VDPortPolicy> VDPortPolicyProvider.GetUplinkTeamingPolicy(VDPortInterop[] ports)
        {
            if (ports == null)
                throw new ArgumentNullException("ports");

            foreach (var port in ports)
            {
                VDPortUplinkTeamingPolicy uplinkPolicy = null;

                try
                {
                    // The port is cast to VDPort to reach its switch id and key. The switch view
                    // is also needed later for the switch-wide uplink names.
                    var pSwitch = (DistributedVirtualSwitch)_client.VdsVimClient.GetView(MoHelper.ConvertToViNetMoRef(((VDPort)port).Switch.Id), null);
                    var portKey = new[] { ((VDPort)port).Key };

                    // Criteria narrowed to this single port key, so the fetch is expected to
                    // return just this port.
                    DistributedVirtualSwitchPortCriteria portCriteria = VDPortgroupServiceImpl.GetPortRetrievalCriteria(null, portKey, null, null, null);

                    DistributedVirtualPort vdPort;
                    try
                    {
                        vdPort = pSwitch.FetchDVPorts(portCriteria)[0];
                    }
                    catch (Exception ex)
                    {
                        throw _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPolicyServiceImpl_GetVDPortUplinkTeamingPolicy_Error", ex);
                    }

                    // The port setting is cast to EvteToDVSPortSetting to reach the teaming
                    // policy; a null policy leaves uplinkPolicy null, and nothing is yielded for
                    // the port.
                    var teamingPolicy = ((EvteToDVSPortSetting)vdPort.Config.Setting).UplinkTeamingPolicy;

                    if (teamingPolicy != null)
                    {
                        // Grab all the needed info, first from the port; then from the switch
                        // "standbyUplink" and "activeUplink" are the uplink arrays for only this port/portgroup. 
                        string[] standbyUplink, activeUplink;
                        LoadBalancingPolicy loadBalancingPolicy;
                        NetworkFailoverDetectionPolicy failoverDetectionPolicy;

                        ExtractTeamingPolicyInfo(teamingPolicy, out standbyUplink, out activeUplink, out loadBalancingPolicy, out failoverDetectionPolicy);

                        // The rolling-order argument is true unless RollingOrder's value is set to
                        // true. NotifySwitches counts only when present and true. Each inherited
                        // flag is false when its part of the policy is absent. Unused uplinks come
                        // from the switch's uplink names minus this port's active and standby
                        // lists: uplinks [Uplink 1..4], active [Uplink 1, Uplink 2] and standby
                        // [Uplink 3] give [Uplink 4].
                        uplinkPolicy = new VDPortUplinkTeamingPolicyImpl(Guid.NewGuid().ToString("N"),
                                                                        "VDPortUplinkTeamingPolicy",
                                                                        ConnectionId,
                                                                        activeUplink,
                                                                        (!teamingPolicy.RollingOrder.Value.HasValue || (teamingPolicy.RollingOrder.Value.HasValue) &&
                                                                         (teamingPolicy.RollingOrder.Value.Value == false)),
                                                                        teamingPolicy.RollingOrder.Inherited,
                                                                        failoverDetectionPolicy,
                                                                        (teamingPolicy.FailureCriteria != null && teamingPolicy.FailureCriteria.CheckBeacon != null && teamingPolicy.FailureCriteria.CheckBeacon.Inherited),
                                                                        loadBalancingPolicy,
                                                                        (teamingPolicy.Policy != null && teamingPolicy.Policy.Inherited),
                                                                        (teamingPolicy.NotifySwitches != null) && (teamingPolicy.NotifySwitches.Value.HasValue &&
                                                                         (teamingPolicy.NotifySwitches.Value.Value == true)),
                                                                        (teamingPolicy.NotifySwitches != null && teamingPolicy.NotifySwitches.Inherited),
                                                                        standbyUplink,
                                                                        GetUnusedAdapters(activeUplink, standbyUplink, ((DVSNameArrayUplinkPortPolicy)pSwitch.Config.UplinkPortPolicy).UplinkPortName),
                                                                        (teamingPolicy.UplinkPortOrder != null && teamingPolicy.UplinkPortOrder.Inherited),
                                                                        port);
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one port is converted and passed to ProcessError instead of
                    // being thrown, so enumeration goes on with the next port.
                    var viError = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPolicyServiceImpl_GetVDPortUplinkTeamingPolicy_Error", ex);
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(viError);
                }
                
                // uplinkPolicy is still null after an error or a missing teaming policy, which is
                // how those ports are left out of the result.
                if (uplinkPolicy != null)
                    yield return uplinkPolicy;
            }
        }

        /// <summary>
        /// Same pattern as the portgroup provider. Each settings entry's Value is the switch, and
        /// its Key holds the Blocked setting.
        /// </summary>
        IEnumerable<VDSwitchPolicy> VDSwitchPolicyProvider.GetPolicy(VDSwitchInterop[] switches)
        {
            if (switches == null)
                throw new ArgumentNullException("switches");

            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            foreach (var switchConfigSpec in this.GetPortSettings(switches))
            {
                // A missing Blocked value is reported as not blocked. The inherited flag comes
                // from the settings entry unchanged.
                var blocked = new VDSwitchBlockedPolicyImpl(Guid.NewGuid().ToString("N"),
                                                        "VDSwitchBlockedPolicy",
                                                        ConnectionId,
                                                        switchConfigSpec.Value,
                                                        switchConfigSpec.Key.Blocked.Value ?? false,
                                                        switchConfigSpec.Key.Blocked.Inherited);
                yield return blocked;
            }
        }

        #endregion Interop methods
    }
}
