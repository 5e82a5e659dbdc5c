/*
 * Changes and reads policies on distributed switches, portgroups and ports. The setters validate
 * their nullable arguments, merge them with the current policy values into a port-setting spec,
 * and push it with a reconfigure call. Portgroup and switch reconfigures carry a freshly read
 * config version. After writing, each setter re-reads the policy from the server and returns that
 * rather than the requested values. The read helpers collect default port configs per switch or
 * portgroup, and per-port settings fetched once for each distinct switch.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;

using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Vds.Interop;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;
using VimError = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError;
using CoreService = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using EvteTo.Vim;

#pragma warning disable 618,612
namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   #region VDPolicyServiceImpl

   internal partial class VDPolicyServiceImpl : VDPolicyService
   {
      #region ConfigPolicies

      /// <summary>
      /// Each null argument leaves that flag as the server last reported it. For example, passing
      /// only vlanOverrideAllowed = true changes VlanOverrideAllowed, and the other five flags are
      /// sent back unchanged. The result is built from a second read after the reconfigure, not
      /// from the arguments.
      /// </summary>
      public VDPortgroupOverridePolicy SetVDPortgroupOverridePolicy(VDPortgroupOverridePolicy policy, bool? blockOverrideAllowed, bool? securityOverrideAllowed, bool? trafficShapingOverrideAllowed, bool? uplinkTeamingOverrideAllowed, bool? vlanOverrideAllowed, bool? resetPortConfigAtDisconnect)
      {
         if (policy == null)
         {
            throw new ArgumentNullException("policy");
         }
         // This switch check runs before anything is read from or written to the server.
         VDSwitchServiceImpl.AssertEvtetoImplementation(new[] { (VDSwitchInterop)policy.VDPortgroup.VDSwitch });

         var pg = (DistributedVirtualPortgroup)(policy.VDPortgroup).ExtensionData;
         // Config version and policy are refreshed in one call, so the version sent with the spec
         // belongs to the same snapshot as the policy being edited.
         pg.UpdateViewData("Config.ConfigVersion", "Config.Policy");

         var configSpec = new DVPortgroupConfigSpec();
         configSpec.ConfigVersion = pg.Config.ConfigVersion;
         // The freshly read policy object is edited in place and sent whole, so fields this method
         // does not touch go back with their current server values.
         var newPolicy = (EvteToDVSPortgroupPolicy)pg.Config.Policy;
         if(blockOverrideAllowed != null)
         {
            newPolicy.BlockOverrideAllowed = blockOverrideAllowed.Value;
         }
         if(securityOverrideAllowed != null)
         {
             newPolicy.SecurityPolicyOverrideAllowed = securityOverrideAllowed.Value;
         }
         if(trafficShapingOverrideAllowed != null)
         {
            newPolicy.ShapingOverrideAllowed = trafficShapingOverrideAllowed.Value;
         }
         if (uplinkTeamingOverrideAllowed != null)
         {
            newPolicy.UplinkTeamingOverrideAllowed = uplinkTeamingOverrideAllowed.Value;
         }
         if(vlanOverrideAllowed != null)
         {
             newPolicy.VlanOverrideAllowed = vlanOverrideAllowed.Value;
         }
         if (resetPortConfigAtDisconnect != null)
         {
            newPolicy.PortConfigResetAtDisconnect = resetPortConfigAtDisconnect.Value;
         }
         configSpec.Policy = newPolicy;
         pg.ReconfigureDVPortgroup(configSpec);

         // Re-get policy
         pg.UpdateViewData("Config.Policy");
         // Reading the policy again returns what the server actually stored after the reconfigure.
         var newConfiguration = (EvteToDVSPortgroupPolicy)pg.Config.Policy;


         // Here the VLAN flag comes before the shaping flag, which is the reverse of this method's
         // parameter order; keep this order when editing the call.
         return new VDPortgroupOverridePolicyImpl(policy.VDPortgroup.Id,"VDPortgroupOverridePolicy",
            ConnectionId,
            policy.VDPortgroup,
            newConfiguration.BlockOverrideAllowed,
            newConfiguration.SecurityPolicyOverrideAllowed,
            newConfiguration.VlanOverrideAllowed,
            newConfiguration.ShapingOverrideAllowed,
            newConfiguration.UplinkTeamingOverrideAllowed,
            newConfiguration.PortConfigResetAtDisconnect);
      }

      /// <summary>
      /// Validates the arguments, builds one security port setting, then applies it according to
      /// the concrete type of securityPolicy: port, portgroup or switch. The returned policy is
      /// re-read from the server after the change.
      /// </summary>
      public SecurityPolicy SetVDSecurityPolicy(SecurityPolicy securityPolicy, bool? allowPromiscuous, bool? allowPromiscuousInherited, bool? forgedTransmits, bool? forgedTransmitsInherited, bool? macChanges, bool? macChangesInherited)
      {
         if (securityPolicy == null)
         {
            throw new ArgumentNullException("securityPolicy");
         }

         // When all six arguments are null there is nothing to change, so the call fails before
         // any server call or version check.
         if (allowPromiscuous == null && allowPromiscuousInherited == null &&
             forgedTransmits == null && forgedTransmitsInherited == null &&
             macChanges == null && macChangesInherited == null)
         {
            throw new ArgumentException("At least one of AllowPromiscuous, AllowPromiscuousInherited, ForgedTransmits, ForgedTransmitsInherited, MacChanges, or MacChangesInherited must be specified.");
         }
         // Only an inherited value of true is refused for switch policies. An explicit false, for
         // example allowPromiscuousInherited = false, passes this check.
         if(securityPolicy is VDSwitchSecurityPolicy)
         {
             //This cannot be inherited
             if(macChangesInherited == true || forgedTransmitsInherited == true || allowPromiscuousInherited == true)
             {
                 throw new ArgumentException("VDSwitch SecurityPolicy cannot be inherited.");
             }
         }

         // The API version is checked only after argument validation, so bad arguments are
         // reported as ArgumentException first.
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         SecurityPolicy newSecurityPolicy;
         // The setting is built once and reused unchanged by whichever branch below matches.
         var portSetting = GetSecurityPolicyPortSetting(securityPolicy, allowPromiscuous, 
            allowPromiscuousInherited, forgedTransmits, forgedTransmitsInherited, macChanges, macChangesInherited);

         if (securityPolicy is VDPortSecurityPolicyImpl)
         {
            var policy = securityPolicy as VDPortSecurityPolicyImpl;
            // A single edit entry, keyed by the port's key, so only this port on the switch is
            // reconfigured.
            var setting = new DVPortConfigSpec
            {
               Operation = ConfigSpecOperation.edit.ToString(),
               Key = policy.VDPort.Key,
               Setting = portSetting
            };

            var vds = (DistributedVirtualSwitch)policy.VDPort.Switch.ExtensionData;
            vds.ReconfigureDVPort(new[] { setting });
            newSecurityPolicy = (SecurityPolicy)ReGetSecurityPolicy(policy);
         }
         else if (securityPolicy is VDPortgroupSecurityPolicyImpl)
         {
            var policy = securityPolicy as VDPortgroupSecurityPolicyImpl;

            var pg = (DistributedVirtualPortgroup)policy.VDPortgroup.ExtensionData;
            var configSpec = new DVPortgroupConfigSpec();

            // Only the config version is refreshed here. The default port config is replaced by
            // portSetting, whose security sub-policy fills only the fields that were requested.
            pg.UpdateViewData("Config.ConfigVersion");
            configSpec.ConfigVersion = pg.Config.ConfigVersion;
            configSpec.DefaultPortConfig = portSetting;
            pg.ReconfigureDVPortgroup(configSpec);

            // Re-get policy
            newSecurityPolicy = (SecurityPolicy)ReGetSecurityPolicy(policy);
         }
         else if (securityPolicy is VDSwitchSecurityPolicyImpl)
         {
            var policy = securityPolicy as VDSwitchSecurityPolicyImpl;
            var vds = (DistributedVirtualSwitch)policy.VDSwitch.ExtensionData;

            var spec = new DVSConfigSpec();
            // Same version-refresh pattern as the portgroup branch, applied to the switch's
            // default port config.
            vds.UpdateViewData("Config.ConfigVersion");
            spec.ConfigVersion = vds.Config.ConfigVersion;
            spec.DefaultPortConfig = portSetting;
            vds.ReconfigureDvs(spec);

            //Re-Get Policy
            newSecurityPolicy = (SecurityPolicy)ReGetSecurityPolicy(policy);
         }
         else
         {
            // This is reached only after the port setting has been built, but before any
            // reconfigure, so nothing on the server has changed yet.
            throw new ArgumentException("Unknown policy type specified: " + securityPolicy.GetType().FullName);
         }

         return newSecurityPolicy;
      }

      /// <summary>
      /// Each of the three fields is filled only when its value or its inherited flag is given;
      /// otherwise it stays unset in the spec. A missing value falls back to the current policy,
      /// and a missing inherited flag becomes false. For example, passing only
      /// forgedTransmitsInherited = true yields ForgedTransmits.Value =
      /// currentPolicy.ForgedTransmits and Inherited = true.
      /// </summary>
      private static EvteToDVSPortSetting GetSecurityPolicyPortSetting(SecurityPolicy currentPolicy,
        bool? allowPromiscuous, bool? allowPromiscuousInherited,
        bool? forgedTransmits, bool? forgedTransmitsInherited,
        bool? macChanges, bool? macChangesInherited)
      {
         var portSetting = new EvteToDVSPortSetting();
         portSetting.SecurityPolicy = new DVSSecurityPolicy();

         if (allowPromiscuous != null || allowPromiscuousInherited != null)
         {
            portSetting.SecurityPolicy.AllowPromiscuous = new BoolPolicy();
            portSetting.SecurityPolicy.AllowPromiscuous.Value = allowPromiscuous ?? currentPolicy.AllowPromiscuous;
            portSetting.SecurityPolicy.AllowPromiscuous.Inherited = allowPromiscuousInherited == null ? false : allowPromiscuousInherited.Value;
         }

         if (forgedTransmits != null || forgedTransmitsInherited != null)
         {
            portSetting.SecurityPolicy.ForgedTransmits = new BoolPolicy();
            portSetting.SecurityPolicy.ForgedTransmits.Value = forgedTransmits ?? currentPolicy.ForgedTransmits;
            portSetting.SecurityPolicy.ForgedTransmits.Inherited = forgedTransmitsInherited == null ? false : forgedTransmitsInherited.Value;
         }

         if (macChanges != null || macChangesInherited != null)
         {
            portSetting.SecurityPolicy.MacChanges = new BoolPolicy();
            portSetting.SecurityPolicy.MacChanges.Value = macChanges ?? currentPolicy.MacChanges;
            portSetting.SecurityPolicy.MacChanges.Inherited = macChangesInherited == null ? false : macChangesInherited.Value;
         }

         return portSetting;
      }


      /// <summary>
      /// Uses the same fill rule as the security helper for Enabled and the three bandwidth fields.
      /// For example, passing only averageBandwidth = 100000 sets AverageBandwidth to 100000 with
      /// Inherited false and leaves the other fields unset.
      /// </summary>
      private static DVPortSetting GetTrafficShapingPolicyPortSetting(TrafficShapingPolicy currentPolicy, TrafficDirection trafficDirection,
         bool? enabled, bool? enabledInherited, long? averageBandwidth, bool? averageBandwidthInherited, long? burstSize, bool? burstSizeInherited, long? peakBandwidth, bool? peakBandwidthInherited)
      {
         var newPolicy = new DVSTrafficShapingPolicy();
         if (enabled != null || enabledInherited != null)
         {
            newPolicy.Enabled = new BoolPolicy();
            newPolicy.Enabled.Value = enabled ?? currentPolicy.Enabled;
            newPolicy.Enabled.Inherited = enabledInherited == null ? false : enabledInherited.Value;
         }

         if (averageBandwidth != null || averageBandwidthInherited != null)
         {
            newPolicy.AverageBandwidth = new LongPolicy();
            newPolicy.AverageBandwidth.Value = averageBandwidth ?? currentPolicy.AverageBandwidth;
            newPolicy.AverageBandwidth.Inherited = averageBandwidthInherited == null ? false : averageBandwidthInherited.Value;
         }

         if (burstSize != null || burstSizeInherited != null)
         {
            newPolicy.BurstSize = new LongPolicy();
            newPolicy.BurstSize.Value = burstSize ?? currentPolicy.BurstSize;
            newPolicy.BurstSize.Inherited = burstSizeInherited == null ? false : burstSizeInherited.Value;
         }

         if (peakBandwidth != null || peakBandwidthInherited != null)
         {
            newPolicy.PeakBandwidth = new LongPolicy();
            newPolicy.PeakBandwidth.Value = peakBandwidth ?? currentPolicy.PeakBandwidth;
            newPolicy.PeakBandwidth.Inherited = peakBandwidthInherited == null ? false : peakBandwidthInherited.Value;
         }

         var dvsPolicy = new DVPortSetting();
         // Any direction other than Ingress goes to OutShapingPolicy. The opposite direction's
         // policy is always left unset on the returned setting.
         if (trafficDirection == TrafficDirection.Ingress)
         {
            dvsPolicy.InShapingPolicy = newPolicy;
         }
         else
         {
            dvsPolicy.OutShapingPolicy = newPolicy;
         }

         return dvsPolicy;
      }

      /// <summary>
      /// The first matching option wins, in this order: disableVlan, vlanId, trunk ranges, private
      /// VLAN. For example, with disableVlan false, vlanId null and one range 10–20, the result is
      /// a trunk spec holding one NumericRange 10–20. If none of the options is given, Vlan stays
      /// unset.
      /// </summary>
      private static EvteToDVSPortSetting GetVlanPortSettingSpec(bool disableVlan, int? vlanId, IEnumerable<VlanRange> vlanTrunkRange, int? privateVlanId)
      {
         var dvsPortSetting = new EvteToDVSPortSetting();

         if (disableVlan)
         {
            // Disabling is expressed as a plain VLAN id spec with id 0.
            dvsPortSetting.Vlan = new EvtetoDistributedVirtualSwitchVlanIdSpec
            {
               VlanId = 0
            };
         }
         else if (vlanId != null)
         {
            dvsPortSetting.Vlan = new EvtetoDistributedVirtualSwitchVlanIdSpec
            {
               VlanId = vlanId.Value
            };
         }
         else if (vlanTrunkRange != null)
         {
            var vlanSpec = new List<NumericRange>();
            // Each range maps one-to-one to a NumericRange. An empty sequence still produces a
            // trunk spec, with an empty array.
            foreach (VlanRange pair in vlanTrunkRange)
            {
               vlanSpec.Add(new NumericRange
               {
                  Start = pair.StartVlanId,
                  End = pair.EndVlanId
               });
            }
            dvsPortSetting.Vlan = new EvtetoDistributedVirtualSwitchTrunkVlanSpec
            {
               VlanId = vlanSpec.ToArray()
            };
         }
         else if (privateVlanId != null)
         {
            dvsPortSetting.Vlan = new EvtetoDistributedVirtualSwitchPvlanSpec
            {
               PvlanId = privateVlanId.Value
            };
         }

         return dvsPortSetting;
      }

      /// <summary>
      /// Enable follows the same fill rule as the other helpers. The mode is sent as the
      /// lower-cased enum name, so an enum member named Active would be sent as "active".
      /// </summary>
      private static EvteToDVSPortSetting GetLacpPolicyPortSetting(UplinkLacpPolicy currentPolicy,
         bool? enabled, bool? enabledInherited, UplinkLacpMode? mode, bool? modeInherited)
      {
         var portSetting = new EvteToDVSPortSetting
         {
            LacpPolicy = new EvteToUplinkLacpPolicy()
         };

         if (enabled != null || enabledInherited != null)
         {
            portSetting.LacpPolicy.Enable = new BoolPolicy();
            portSetting.LacpPolicy.Enable.Value = enabled ?? currentPolicy.Enabled;
            portSetting.LacpPolicy.Enable.Inherited = enabledInherited == null ? false : enabledInherited.Value;
         }

         if (mode != null || modeInherited != null)
         {
            portSetting.LacpPolicy.Mode = new StringPolicy();
            // Without an explicit mode, the current policy's mode is converted the same way, so
            // either source yields the same lower-case string form.
            portSetting.LacpPolicy.Mode.Value = mode == null ? currentPolicy.Mode.ToString().ToLowerInvariant() : mode.Value.ToString().ToLowerInvariant();
            portSetting.LacpPolicy.Mode.Inherited = modeInherited == null ? false : modeInherited.Value;
         }

         return portSetting;
      }

      /// <summary>
      /// Maps each switch's freshly read default port config to the switch it came from. A
      /// VimException for one switch is converted and handed to the error service, then the loop
      /// continues, so the result can hold fewer entries than switches were passed.
      /// </summary>
      public Dictionary<DVPortSetting, VDSwitchInterop> GetPortSettings(VDSwitchInterop[] switches)
      {
         var portSettings = new Dictionary<DVPortSetting, VDSwitchInterop>();
         for (var i = 0; i < switches.Length; ++i)
         {
            var vds = (DistributedVirtualSwitch)switches[i].ExtensionData;
            try
            {
               vds.UpdateViewData("Config.DefaultPortConfig");
               portSettings.Add(vds.Config.DefaultPortConfig, switches[i]);
            }
            catch (VimException ex)
            {
               VimError error = _client.VIClient.ErrorService.ConvertRawServerException(
                  "Vds_Impl_VDPolicyServiceImpl_GetPortSettings_Switches_Error", ex);
               CoreService.CoreService.ErrorService.ProcessError(error);
            }
         }

         return portSettings;
      }

      /// <summary>
      /// Same as the switch overload, but for portgroups, with its own error identifier.
      /// </summary>
      public Dictionary<DVPortSetting, VDPortgroupInterop> GetPortSettings(VDPortgroupInterop[] portgroups)
      {
         var portSettings = new Dictionary<DVPortSetting, VDPortgroupInterop>();
         for (var i = 0; i < portgroups.Length; ++i)
         {
            var pg = (DistributedVirtualPortgroup)portgroups[i].ExtensionData;
            try
            {
               pg.UpdateViewData("Config.DefaultPortConfig");
               portSettings.Add(pg.Config.DefaultPortConfig, portgroups[i]);
            }
            catch (VimException ex)
            {
               VimError error = _client.VIClient.ErrorService.ConvertRawServerException(
                  "Vds_Impl_VDPolicyServiceImpl_GetPortSettings_Portgroups_Error", ex);
               CoreService.CoreService.ErrorService.ProcessError(error);
            }
         }

         return portSettings;
      }

      /// <summary>
      /// Returns settings in the same order as ports. Settings are looked up first by the port's
      /// switch UUID and then by its key. For example, two ports on one switch cause a single
      /// fetch, and result[0] is that switch's entry for the first port's key.
      /// </summary>
      private DVPortSetting[] GetPortSettings(VDPortInterop[] ports)
      {
         var portSettings = new DVPortSetting[ports.Length];
         var freshSettings = GetFreshPortSettings(ports);

         for (var i = 0; i < ports.Length; ++i)
         {
            var dvPort = (DistributedVirtualPort)ports[i].ExtensionData;
            // The indexers throw KeyNotFoundException if the port's switch or key is missing from
            // the fetched data.
            portSettings[i] = freshSettings[dvPort.DvsUuid][dvPort.Key];
         }

         return portSettings;
      }

      /// <summary>
      /// Builds a map from switch UUID to a map of port key to setting. All ports of a switch are
      /// fetched in one call, at the first port seen from that switch.
      /// </summary>
      private Dictionary<string, Dictionary<string, DVPortSetting>> GetFreshPortSettings(VDPortInterop[] ports)
      {
         // Group Dv ports by DVS
         var portsPerDvs = new Dictionary<string, Dictionary<string, DVPortSetting>>(ports.Length);
         foreach (var port in ports)
         {
            var dvPort = (DistributedVirtualPort)port.ExtensionData;
            // Later ports from an already fetched switch are skipped, so each switch is queried
            // once.
            if (!portsPerDvs.ContainsKey(dvPort.DvsUuid))
            {
               var dvPortsSettings = new Dictionary<string, DVPortSetting>();

               // The null filters fetch every port of the switch, not only the requested ones, so
               // the lookups in GetPortSettings can find any key.
               var vdPorts = _client.VDPortgroupService.GetVDPort(new[] { (VDSwitchInterop)port.Switch }, null, null, null, null, null);
               foreach (var vdPort in vdPorts)
               {
                  var dvPortSetting = ((DistributedVirtualPort)vdPort.ExtensionData).Config.Setting;
                  dvPortsSettings.Add(vdPort.Key, dvPortSetting);
               }

               portsPerDvs.Add(dvPort.DvsUuid, dvPortsSettings);
            }
         }

         return portsPerDvs;
      }

      #endregion

      #region Private methods

      /// <summary>
      /// Fetches the switch again by id, then asks the policy service for its LACP policy and
      /// returns the first result. Only the first element of each query is used.
      /// </summary>
      private VDSwitchPolicy ReGetUplinkLacpPolicy(VDSwitchUplinkLacpPolicyImpl policy)
      {
         var vdSwitch = _client.VDSwitchService.GetVDSwitchById(new[] { policy.VDSwitch.Id }).GetEnumerator();
         vdSwitch.MoveNext();
         // The fetched switch is converted to the VDSwitchInterop form expected by
         // GetVDUplinkLacpPolicy.
         var policies = _client.VDPolicyService.GetVDUplinkLacpPolicy(new[] { EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<VDSwitchInterop>(vdSwitch.Current) }).GetEnumerator();
         policies.MoveNext();
         return policies.Current;
      }

      private VDPortgroupPolicy ReGetUplinkLacpPolicy(VDPortgroupUplinkLacpPolicyImpl policy)
      {
         // Re-queries the portgroup by id so that the policy is read from current server data.
         var portgroup = _client.VDPortgroupService.GetVDPortgroup(new[] { policy.VDPortgroup.Id }).GetEnumerator();
         portgroup.MoveNext();
         var policies = _client.VDPolicyService.GetVDUplinkLacpPolicy(new[] { EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<VDPortgroupInterop>(portgroup.Current) }).GetEnumerator();
         policies.MoveNext();
         return policies.Current;
      }

      private VDPortPolicy ReGetUplinkLacpPolicy(VDPortUplinkLacpPolicyImpl policy)
      {
         // Filters by the port's switch and its key to get back just this port.
         var port = _client.VDPortgroupService.GetVDPort(
            new[] { (VDSwitchInterop)policy.VDPort.Switch },
            null,
            new[] { policy.VDPort.Key },
            null, null, null).GetEnumerator();

         port.MoveNext();
         var policies = _client.VDPolicyService.GetVDUplinkLacpPolicy(new[] { EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<VDPortInterop>(port.Current) }).GetEnumerator();
         policies.MoveNext();
         return policies.Current;
      }

      private VDPortPolicy ReGetTrafficShapingPolicy(VDPortTrafficShapingPolicyImpl policy)
      {
         var port = _client.VDPortgroupService.GetVDPort(
            new[] { (VDSwitchInterop)policy.VDPort.Switch },
            null,
            new[] { policy.VDPort.Key },
            null, null, null).GetEnumerator();

         port.MoveNext();
         // The stored direction is passed, so the same ingress or egress policy that was written
         // is the one read back.
         var policies = _client.VDPolicyService.GetVDTrafficShapingPolicyPolicy(new[] { EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<VDPortInterop>(port.Current) },
            policy.Direction).GetEnumerator();
         policies.MoveNext();
         return policies.Current;
      }

      private VDPortgroupPolicy ReGetTrafficShapingPolicy(VDPortgroupTrafficShapingPolicyImpl policy)
      {
         // Mirrors the port version, but looks up the portgroup by id.
         var portgroup = _client.VDPortgroupService.GetVDPortgroup(new[] { policy.VDPortgroup.Id }).GetEnumerator();
         portgroup.MoveNext();
         var policies = _client.VDPolicyService.GetVDTrafficShapingPolicyPolicy(new[] { EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<VDPortgroupInterop>(portgroup.Current) },
            policy.Direction).GetEnumerator();
         policies.MoveNext();
         return policies.Current;
      }
      #endregion
   }

   #endregion
}
