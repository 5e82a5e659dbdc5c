/*
 * Reads and changes policies on distributed switches, their portgroups and their ports through the
 * vSphere API. Readers of blocked, security, traffic-shaping and uplink LACP policies pass their
 * input arrays to helper methods of this class. Setters for VLAN, blocked, traffic-shaping and
 * LACP settings first check their arguments, then build a DVPortSetting. They then choose the
 * target by its runtime type. A port is edited by key through its owning switch's
 * ReconfigureDVPort. A portgroup or switch refreshes its ConfigVersion and sends that version with
 * the setting as DefaultPortConfig. Each setter then reads the object or policy again through the
 * shared _client and returns that fresh copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
    internal partial class VDPolicyServiceImpl : VDPolicyService
    {
        /// <summary>
        /// Supplies the vim connection, the API version check and the switch and portgroup services
        /// used to read objects again after a change.
        /// </summary>
        private readonly VDClientImpl _client;

        public VDPolicyServiceImpl(VDClientImpl client)
        {
            _client = client;
        }

        #region Convenience properties

        /// <summary>
        /// Gets the VDS client manager.
        /// </summary>
        private DistributedVirtualSwitchManager VDSManager
        {
            // Each read builds a new manager wrapper from the client's vim connection and the
            // DvSwitchManager reference in its service content; nothing is cached between reads.
            get
            {
                return new DistributedVirtualSwitchManager(_client.VdsVimClient,
                    _client.VdsVimClient.ServiceContent.DvSwitchManager);
            }
        }

        /// <summary>
        /// Gets the connection ID from the connection context.
        /// </summary>
        private string ConnectionId 
        { 
            get 
            { 
                // Reads the connection ID from the client on every access, so it follows whatever
                // connection the client holds at that moment.
                return _client.VIClient.ConnectionId;
            }
        }

        #endregion // Convenience properties

        #region VLAN Configuration Operations

        /// <see cref="VDPolicyService.SetVDSwitchVlanConfiguration"/>
        public VDSwitchInterop SetVDSwitchVlanConfiguration(VDSwitchInterop vdSwitch,
                                                         bool disableVlan,
                                                         int? vlanId,
                                                         VlanRangeList vlanTrunkRange,
                                                         int? privateVlanId)
        {
            // Fails before any server call, so a null switch never leads to a partial
            // reconfiguration.
            if (vdSwitch == null)
                throw new ArgumentNullException("vdSwitch");

            // The interop switch carries its server-side view in ExtensionData; the cast assumes
            // that view is a DistributedVirtualSwitch.
            var vds = (DistributedVirtualSwitch)vdSwitch.ExtensionData;

            var configSpec = new DVSConfigSpec();
            vds.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the VDS is up-to-date
            // The spec carries the version that was just refreshed, so the reconfigure is sent
            // against the switch's current configuration rather than a version read earlier.
            configSpec.ConfigVersion = vds.Config.ConfigVersion;
            // The VLAN choice becomes the switch's default port setting, which is what portgroups
            // and ports that inherit their settings pick up.
            configSpec.DefaultPortConfig = GetVlanPortSettingSpec(disableVlan, vlanId, vlanTrunkRange, privateVlanId);

            vds.ReconfigureDvs(configSpec);

            // Reads the switch again by Id so the caller gets the state after the change;
            // FirstOrDefault yields null if the lookup returns nothing.
            return _client.VDSwitchService.GetVDSwitchById(new[] { vdSwitch.Id }).FirstOrDefault();
        }

        /// <see cref="VDPolicyService.SetVDPortgroupVlanConfiguration"/>
        public VDPortgroupInterop SetVDPortgroupVlanConfiguration(VDPortgroupInterop portgroup,
                                                               bool disableVlan,
                                                               int? vlanId,
                                                               VlanRangeList vlanTrunkRange,
                                                               int? privateVlanId)
        {
            if (portgroup == null)
                throw new ArgumentNullException("portgroup");

            // Same flow as the switch setter, but on the portgroup's view and with a portgroup
            // config spec.
            var vdPortgroup = (DistributedVirtualPortgroup)portgroup.ExtensionData;

            var configSpec = new DVPortgroupConfigSpec();
            vdPortgroup.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the dvpg is up-to-date
            configSpec.ConfigVersion = vdPortgroup.Config.ConfigVersion;
            configSpec.DefaultPortConfig = GetVlanPortSettingSpec(disableVlan, vlanId, vlanTrunkRange, privateVlanId);

            vdPortgroup.ReconfigureDVPortgroup(configSpec);

            // Reads the portgroup again by Id, so the returned object shows the applied VLAN
            // settings, or is null if nothing is found.
            return _client.VDPortgroupService.GetVDPortgroup(new[] { portgroup.Id }).FirstOrDefault();
        }

        /// <see cref="VDPolicyService.SetVDPortVlanConfiguration"/>
        public VDPortInterop SetVDPortVlanConfiguration(VDPortInterop port,
                                                       bool disableVlan,
                                                       int? vlanId,
                                                       VlanRangeList vlanTrunkRange,
                                                       int? privateVlanId)
        {
            if (port == null)
                throw new ArgumentNullException("port");

            // Ports have no reconfigure call of their own, so the change goes through the switch
            // that owns the port.
            var vds = (DistributedVirtualSwitch)port.Switch.ExtensionData;

            var configSpec = new DVPortConfigSpec();
            // The port key chooses which port on the switch the edit applies to; no ConfigVersion
            // is sent for port edits.
            configSpec.Key = port.Key;
            // The edit operation changes the existing port rather than adding or removing one.
            configSpec.Operation = ConfigSpecOperation.edit.ToString();
            configSpec.Setting = GetVlanPortSettingSpec(disableVlan, vlanId, vlanTrunkRange, privateVlanId);

            vds.ReconfigureDVPort(new[] { configSpec });

            // Reads the port again, filtered only by its switch and its key; the other filters are
            // left null.
            return _client.VDPortgroupService.GetVDPort(new[] { (VDSwitchInterop)port.Switch }, null, new[] { port.Key }, null, null, null).FirstOrDefault();
        }

        #endregion // VLAN Configuration Operations

        #region Blocked Policy Operations

        /// <see cref="VDPolicyService.GetVDBlockedPolicy(VDSwitchInterop[])"/>
        public IEnumerable<VDSwitchPolicy> GetVDBlockedPolicy(VDSwitchInterop[] switches)
        {
            // The cast picks the switch provider's GetPolicy, because this one instance serves as
            // the provider for switches, portgroups and ports.
            return ((VDSwitchPolicyProvider)this).GetPolicy(switches);
        }

        /// <see cref="VDPolicyService.GetVDBlockedPolicy(VDPortgroupInterop[])"/>
        public IEnumerable<VDPortgroupPolicy> GetVDBlockedPolicy(VDPortgroupInterop[] portgroups)
        {
            // The cast selects the portgroup provider's GetPolicy for this instance.
            return ((VDPortgroupPolicyProvider)this).GetPolicy(portgroups);
        }

        /// <see cref="VDPolicyService.GetVDBlockedPolicy(VDPortInterop[])"/>
        public IEnumerable<VDPortPolicy> GetVDBlockedPolicy(VDPortInterop[] ports)
        {
            // The cast selects the port provider's GetPolicy for this instance.
            return ((VDPortPolicyProvider)this).GetPolicy(ports);
        }

        /// <summary>
        /// Applies a blocked setting to the port, portgroup or switch that owns the given policy
        /// and returns that policy read again. A null argument keeps the current value, as
        /// GetBlockedPolicyPortSetting shows.
        /// </summary>
        public BlockedPolicy SetVDBlockedPolicy(BlockedPolicy blockedPolicy, bool? blocked, bool? blockedInherited)
        {
            if (blockedPolicy == null)
                throw new ArgumentNullException("blockedPolicy");

            // Both arguments null would send an empty setting, so at least one must be given.
            if (blocked == null && blockedInherited == null)
                throw new ArgumentException("At least one of Blocked or BlockedInherited must be specified.");

            // Only a true value is refused for switches; a blockedInherited of false is accepted
            // and simply gives Inherited = false.
            if (blockedInherited != null && blockedInherited.Value && blockedPolicy is VDSwitchBlockedPolicy)
            {
                throw new ArgumentException("VDSwitch BlockedPolicy cannot be inherited.", "BlockedInherited");
            }

            // Make sure we are using > VC40 behavior.
            _client.VIClient
                .ConnectivityService.TryValidateApiVersionSupported(4, 0);

            BlockedPolicy configuredPolicy;

            // The setting is built once, before the type dispatch, and the same object is used by
            // whichever branch runs.
            var dvPortSetting = GetBlockedPolicyPortSetting(blockedPolicy, blocked, blockedInherited);

            // The branches test the concrete Impl types; any other BlockedPolicy implementation
            // reaches the final else and is rejected.
            if (blockedPolicy is VDPortBlockedPolicyImpl)
            {
                var vdPortPolicy = blockedPolicy as VDPortBlockedPolicyImpl;

                var configSpec = new DVPortConfigSpec();
                configSpec.Operation = ConfigSpecOperation.edit.ToString();
                configSpec.Key = vdPortPolicy.VDPort.Key;
                configSpec.Setting = dvPortSetting;

                var vds = (DistributedVirtualSwitch)vdPortPolicy.VDPort.Switch.ExtensionData;
                vds.ReconfigureDVPort(new[] { configSpec });

                // The result comes from ReGetBlockedPolicy, not from the input object, and is cast
                // back to BlockedPolicy.
                configuredPolicy = (BlockedPolicy)ReGetBlockedPolicy(vdPortPolicy);
            }
            else if (blockedPolicy is VDPortgroupBlockedPolicyImpl)
            {
                var vdPortgroupPolicy = blockedPolicy as VDPortgroupBlockedPolicyImpl;

                // The portgroup's server view comes from the interop portgroup the policy refers
                // to.
                var vdPortgroup = (DistributedVirtualPortgroup)vdPortgroupPolicy.VDPortgroup.ExtensionData;

                var configSpec = new DVPortgroupConfigSpec();
                vdPortgroup.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the dvpg is up-to-date
                configSpec.ConfigVersion = vdPortgroup.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vdPortgroup.ReconfigureDVPortgroup(configSpec);

                configuredPolicy = (BlockedPolicy)ReGetBlockedPolicy(vdPortgroupPolicy);
            }
            else if (blockedPolicy is VDSwitchBlockedPolicyImpl)
            {
                var vdSwitchPolicy = blockedPolicy as VDSwitchBlockedPolicyImpl;

                var vds = (DistributedVirtualSwitch)vdSwitchPolicy.VDSwitch.ExtensionData;

                var configSpec = new DVSConfigSpec();
                vds.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the vds is up-to-date
                configSpec.ConfigVersion = vds.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vds.ReconfigureDvs(configSpec);

                configuredPolicy = (BlockedPolicy)ReGetBlockedPolicy(vdSwitchPolicy);
            }
            else
            {
                // Reached after the API version check, but before any reconfigure call is made.
                throw new ArgumentException("Unknown policy type specified: " + blockedPolicy.GetType().FullName);
            }

            return configuredPolicy;
        }

        /// <summary>
        /// Turns nullable arguments into a port setting; a null blocked falls back to the policy's
        /// current Blocked value.
        /// </summary>
        private static DVPortSetting GetBlockedPolicyPortSetting(BlockedPolicy currentPolicy, bool? blocked,
                                                                 bool? blockedInherited)
        {
            var dvPortSetting = new DVPortSetting();

            // From SetVDBlockedPolicy this is always true because of its earlier check; if both
            // were null, Blocked would stay unset.
            if (blocked != null || blockedInherited != null)
            {
                dvPortSetting.Blocked = new BoolPolicy();

                // Example: blocked = null and current Blocked = true gives Value = true, so
                // changing only the inheritance keeps the present state.
                dvPortSetting.Blocked.Value = blocked ?? currentPolicy.Blocked;
                // A null blockedInherited counts as false, so any write here marks the value as
                // set explicitly unless true was passed.
                dvPortSetting.Blocked.Inherited = blockedInherited == true;
            }

            return dvPortSetting;
        }

        #endregion // Blocked Policy Operations

        #region Security Policy Operations

        /// <see cref="VDPolicyService.GetVDSecurityPolicy(VDSwitchInterop[])"/>
        public IEnumerable<VDSwitchPolicy> GetVDSecurityPolicy(VDSwitchInterop[] switches)
        {
            // Each security overload hands its array straight to a type-specific helper in this
            // class.
            return GetVDSwitchSecurityPolicy(switches);
        }

        /// <see cref="VDPolicyService.GetVDSecurityPolicy(VDPortgroupInterop[])"/>
        public IEnumerable<VDPortgroupPolicy> GetVDSecurityPolicy(VDPortgroupInterop[] portgroups)
        {
            return GetVDPortgroupSecurityPolicy(portgroups);
        }

        /// <see cref="VDPolicyService.GetVDSecurityPolicy(VDPortInterop[])"/>
        public IEnumerable<VDPortPolicy> GetVDSecurityPolicy(VDPortInterop[] ports)
        {
            // The port overload uses the helper named with Impl; its results are typed as
            // VDPortPolicy.
            return GetVdPortSecurityPolicyImpl(ports);
        }

        #endregion // Security Policy Operations

        #region Traffic Shaping Operations

        /// <see cref="VDPolicyService.GetVDTrafficShapingPolicyPolicy(VDSwitchInterop[], TrafficDirection)"/>
        public IEnumerable<VDSwitchPolicy> GetVDTrafficShapingPolicyPolicy(VDSwitchInterop[] switches, TrafficDirection direction)
        {
            // The direction is passed through so the helper reports shaping for that direction
            // only.
            return GetTrafficShapingImpl(direction, switches);
        }

        /// <see cref="VDPolicyService.GetVDTrafficShapingPolicyPolicy(VDPortgroupInterop[], TrafficDirection)"/>
        public IEnumerable<VDPortgroupPolicy> GetVDTrafficShapingPolicyPolicy(VDPortgroupInterop[] portgroups, TrafficDirection direction)
        {
            return GetTrafficShapingImpl(direction, portgroups);
        }

        /// <see cref="VDPolicyService.GetVDTrafficShapingPolicyPolicy(VDPortInterop[], TrafficDirection)"/>
        public IEnumerable<VDPortPolicy> GetVDTrafficShapingPolicyPolicy(VDPortInterop[] ports, TrafficDirection direction)
        {
            return GetTrafficShapingImpl(direction, ports);
        }
       
        /// <summary>
        /// Applies traffic shaping in the policy's own Direction to its owner. Each of the eight
        /// arguments may be null, and a null one is handed on to
        /// GetTrafficShapingPolicyPortSetting.
        /// </summary>
        public TrafficShapingPolicy SetVDTrafficShapingPolicy(TrafficShapingPolicy trafficShapingPolicy,
                                                           bool? enabled, bool? enabledInherited,
                                                           long? averageBandwidth, bool? averageBandwidthInherited,
                                                           long? burstSize, bool? burstSizeInherited,
                                                           long? peakBandwidth, bool? peakBandwidthInherited)
        {
            if (trafficShapingPolicy == null)
                throw new ArgumentNullException("trafficShapingPolicy");

            // All eight null is rejected, because such a call would change nothing.
            if (enabled == null && enabledInherited == null &&
                averageBandwidth == null && averageBandwidthInherited == null &&
                burstSize == null && burstSizeInherited == null &&
                peakBandwidth == null && peakBandwidthInherited == null)
            {
                throw new ArgumentException("At least one of Enabled, EnabledInherited, AverageBandwidth, AverageBandwidthInherited, BurstSize, BurstSizeInherited, PeakBandwidth, or PeakBandwidthInherited must be specified.");
            }

            // Switch defaults have no parent to inherit from, so any inherited flag set to true is
            // refused for switch policies.
            if (trafficShapingPolicy is VDSwitchTrafficShapingPolicy)
            {
                if ((enabledInherited != null && enabledInherited.Value) ||
                    (averageBandwidthInherited != null && averageBandwidthInherited.Value) ||
                    (peakBandwidthInherited != null && peakBandwidthInherited.Value) ||
                    (burstSizeInherited != null && burstSizeInherited.Value))
                {
                    throw new ArgumentException("VDSwitch policies cannot be inherited.");
                }
            }

            // Requires server API 4.0 or later; this runs after the argument checks and before the
            // setting is built.
            _client.VIClient
                   .ConnectivityService.TryValidateApiVersionSupported(4, 0);

            TrafficShapingPolicy configuredPolicy;

            // The direction comes from the policy itself, not from the caller, so a setter cannot
            // switch a policy from inbound to outbound.
            var dvPortSetting = GetTrafficShapingPolicyPortSetting(trafficShapingPolicy, trafficShapingPolicy.Direction, enabled, enabledInherited, averageBandwidth, averageBandwidthInherited,
                                                               burstSize, burstSizeInherited, peakBandwidth, peakBandwidthInherited);

            // The port branch sends no ConfigVersion, while the portgroup and switch branches
            // below refresh it first.
            if (trafficShapingPolicy is VDPortTrafficShapingPolicyImpl)
            {
                var vdPortPolicy = (VDPortTrafficShapingPolicyImpl)trafficShapingPolicy;

                var configSpec = new DVPortConfigSpec();
                configSpec.Operation = ConfigSpecOperation.edit.ToString();
                configSpec.Key = vdPortPolicy.VDPort.Key;
                configSpec.Setting = dvPortSetting;
               
                var vds = (DistributedVirtualSwitch)vdPortPolicy.VDPort.Switch.ExtensionData;
                vds.ReconfigureDVPort(new[] { configSpec });

                // Reads the shaping policy again through its port, so the returned values are
                // those the server holds.
                configuredPolicy = (TrafficShapingPolicy)ReGetTrafficShapingPolicy(vdPortPolicy);
            }
            else if (trafficShapingPolicy is VDPortgroupTrafficShapingPolicyImpl)
            {
                var vdPortgroupPolicy = (VDPortgroupTrafficShapingPolicyImpl)trafficShapingPolicy;

                var vdPortgroup = (DistributedVirtualPortgroup)vdPortgroupPolicy.VDPortgroup.ExtensionData;

                var configSpec = new DVPortgroupConfigSpec();
                vdPortgroup.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the dvpg is up-to-date
                configSpec.ConfigVersion = vdPortgroup.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vdPortgroup.ReconfigureDVPortgroup(configSpec);

                configuredPolicy = (TrafficShapingPolicy)ReGetTrafficShapingPolicy(vdPortgroupPolicy);
            }
            else if (trafficShapingPolicy is VDSwitchTrafficShapingPolicyImpl)
            {
                var vdSwitchPolicy = (VDSwitchTrafficShapingPolicyImpl)trafficShapingPolicy;

                var vds = (DistributedVirtualSwitch)vdSwitchPolicy.VDSwitch.ExtensionData;

                var configSpec = new DVSConfigSpec();
                vds.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the vds is up-to-date
                configSpec.ConfigVersion = vds.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vds.ReconfigureDvs(configSpec);

                configuredPolicy = (TrafficShapingPolicy)ReGetTrafficShapingPolicy(vdSwitchPolicy);
            }
            else
            {
                throw new ArgumentException("Unknown policy type specified: " + trafficShapingPolicy.GetType().FullName);
            }

            return configuredPolicy;
        }

        #endregion // Traffic Shaping Operations
        
        #region Uplink LACP Operations

        /// <see cref="VDPolicyService.GetVDUplinkLacpPolicy(VDSwitchInterop[])"/>
        public IEnumerable<VDSwitchPolicy> GetVDUplinkLacpPolicy(VDSwitchInterop[] switches)
        {
            return ToSwitchPolicy(switches);
        }

        /// <see cref="VDPolicyService.GetVDUplinkLacpPolicy(VDPortgroupInterop[])"/>
        public IEnumerable<VDPortgroupPolicy> GetVDUplinkLacpPolicy(VDPortgroupInterop[] portgroups)
        {
            return ToPortgroupPolicy(portgroups);
        }

        /// <see cref="VDPolicyService.GetVDUplinkLacpPolicy(VDPortInterop[])"/>
        public IEnumerable<VDPortPolicy> GetVDUplinkLacpPolicy(VDPortInterop[] ports)
        {
            return ToPortPolicy(ports);
        }

        /// <summary>
        /// Sets LACP enablement and mode on the owner of the policy and returns that policy read
        /// again; null arguments are handed on to GetLacpPolicyPortSetting.
        /// </summary>
        public UplinkLacpPolicy SetVDUplinkLacpPolicy(UplinkLacpPolicy uplinkLacpPolicy, bool? enabled, bool? enabledInherited, UplinkLacpMode? mode, bool? modeInherited)
        {
            if (uplinkLacpPolicy == null)
                throw new ArgumentNullException("uplinkLacpPolicy");

            // All four null would make an empty change, so it is rejected.
            if (enabled == null && enabledInherited == null && mode == null && modeInherited == null)
            {
                throw new ArgumentException(
                    "At least one of Enabled, EnabledInherited, Mode, or ModeInherited must be specified.");
            }

            // The fully qualified type keeps this check on the Types.V1.Policy interface, and true
            // inherited flags are refused for switches.
            if (uplinkLacpPolicy is EvteTo.VimAutomation.Vds.Types.V1.Policy.VDSwitchUplinkLacpPolicy)
            {
                if ((enabledInherited != null && enabledInherited.Value) || (modeInherited != null && modeInherited.Value))
                {
                    throw new ArgumentException("VDSwitch policies cannot be inherited.");
                }
            }

            // Uplink LACP needs server API 5.1 or later, above the 4.0 that the blocked and
            // shaping setters require.
            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);

            EvteTo.VimAutomation.Vds.Types.V1.Policy.UplinkLacpPolicy configuredPolicy;

            // The setting is built from the policy and the four nullable arguments, before the
            // target type is chosen.
            var dvPortSetting = GetLacpPolicyPortSetting(uplinkLacpPolicy, enabled, enabledInherited, mode, modeInherited);

            // As in the other setters, only the three Impl types get a branch; anything else falls
            // through to the final else.
            if (uplinkLacpPolicy is VDPortUplinkLacpPolicyImpl)
            {
                var vdPortPolicy = uplinkLacpPolicy as VDPortUplinkLacpPolicyImpl;

                var configSpec = new DVPortConfigSpec();
                configSpec.Operation = ConfigSpecOperation.edit.ToString();
                configSpec.Key = vdPortPolicy.VDPort.Key;
                configSpec.Setting = dvPortSetting;

                var vds = (DistributedVirtualSwitch)vdPortPolicy.VDPort.Switch.ExtensionData;
                vds.ReconfigureDVPort(new[] { configSpec });

                configuredPolicy = (UplinkLacpPolicy)ReGetUplinkLacpPolicy(vdPortPolicy);
            }
            else if (uplinkLacpPolicy is VDPortgroupUplinkLacpPolicyImpl)
            {
                var vdPortgroupPolicy = uplinkLacpPolicy as VDPortgroupUplinkLacpPolicyImpl;

                var vdPortgroup = (DistributedVirtualPortgroup)vdPortgroupPolicy.VDPortgroup.ExtensionData;

                var configSpec = new DVPortgroupConfigSpec();
                vdPortgroup.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the dvpg is up-to-date
                configSpec.ConfigVersion = vdPortgroup.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vdPortgroup.ReconfigureDVPortgroup(configSpec);

                configuredPolicy = (UplinkLacpPolicy)ReGetUplinkLacpPolicy(vdPortgroupPolicy);
            }
            else if (uplinkLacpPolicy is VDSwitchUplinkLacpPolicyImpl)
            {
                var vdSwitchPolicy = uplinkLacpPolicy as VDSwitchUplinkLacpPolicyImpl;

                var vds = (DistributedVirtualSwitch)vdSwitchPolicy.VDSwitch.ExtensionData;

                var configSpec = new DVSConfigSpec();
                vds.UpdateViewData(new[] { "Config.ConfigVersion" }); // Make sure the local view of the vds is up-to-date
                configSpec.ConfigVersion = vds.Config.ConfigVersion;
                configSpec.DefaultPortConfig = dvPortSetting;

                vds.ReconfigureDvs(configSpec);

                configuredPolicy = (UplinkLacpPolicy)ReGetUplinkLacpPolicy(vdSwitchPolicy);
            }
            else
            {
                // Raised after the version check but before any reconfigure call, so no server
                // state changes for an unknown policy type.
                throw new ArgumentException("Unknown policy type specified: " + uplinkLacpPolicy.GetType().FullName);
            }

            return configuredPolicy;
        }

        #endregion //Uplink LACP Operations

    }
}
