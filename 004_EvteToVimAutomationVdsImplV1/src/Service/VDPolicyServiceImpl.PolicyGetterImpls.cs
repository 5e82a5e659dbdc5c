/*
 * Reads networking policies from distributed switches, their portgroups and ports, and turns each
 * server-side port setting into a policy object. Each method is a lazy iterator: it checks its
 * argument and, except for the teaming getter, the server API version, then fetches settings
 * through GetPortSettings or a switch view and yields one policy per item. Every policy gets a
 * fresh GUID id and the shared ConnectionId. Unset setting values fall back to false or zero,
 * while their inherited flags are carried through. Only the uplink teaming getter catches errors,
 * reporting them per switch and then moving on.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Util10;

using Task = System.Threading.Tasks.Task;
using VimServices = EvteTo.VimAutomation.Vds.Interop.V1;
using VimTypes = EvteTo.Vim;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   internal partial class VDPolicyServiceImpl : VDPolicyService
   {
      #region Public methods

      /// <summary>
      /// Yields one security policy per port, in input order. Because this is an iterator, the null
      /// check, version check and switch assertion run only when enumeration starts, not at the
      /// call.
      /// </summary>
      private IEnumerable<VDPortPolicy> GetVdPortSecurityPolicyImpl(VDPortInterop[] ports)
      {
         if (ports == null)
         {
            throw new ArgumentNullException("ports");
         }

         #region Validate VDSwitch versions

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);
         // Collects the switch of each port, one entry per port, so a switch shared by several
         // ports appears repeatedly.
         VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll(ports, input => (VDSwitchInterop)input.Switch));

         #endregion

         // Settings are paired with ports by index, so this relies on GetPortSettings returning
         // one entry per port in the same order. Each entry is cast to the vendor setting type
         // that carries SecurityPolicy.
         VimTypes.EvteToDVSPortSetting[] portSettings = Array.ConvertAll(GetPortSettings(ports), input => (VimTypes.EvteToDVSPortSetting)input);

         for (int i = 0; i < ports.Length; i++)
         {
            // For each of the three flags, an unset value becomes false through GetValueOrDefault
            // while its Inherited flag is passed as read. A port with no explicit promiscuous
            // value therefore reports false together with whatever Inherited holds.
            VDPortPolicy policy = new VDPortSecurityPolicyImpl(Guid.NewGuid().ToString("N"), "VDPortSecurityPolicy", ConnectionId, ports[i],
                                         portSettings[i].SecurityPolicy.AllowPromiscuous.Value.GetValueOrDefault(),
                                         portSettings[i].SecurityPolicy.AllowPromiscuous.Inherited,
                                         portSettings[i].SecurityPolicy.ForgedTransmits.Value.GetValueOrDefault(),
                                         portSettings[i].SecurityPolicy.ForgedTransmits.Inherited,
                                         portSettings[i].SecurityPolicy.MacChanges.Value.GetValueOrDefault(),
                                         portSettings[i].SecurityPolicy.MacChanges.Inherited);
            yield return policy;
         }
      }

      /// <summary>
      /// Reads the uplink teaming policy from each switch's default port config and yields at most
      /// one policy per switch. A switch with no teaming policy, or whose read fails, is skipped
      /// rather than ending the whole enumeration.
      /// </summary>
      private IEnumerable<VDSwitchPolicy> GetVdSwitchUplinkTeamingPolicyImpl(VDSwitchInterop[] vdSwitches)
      {
         if (vdSwitches == null)
         {
            throw new ArgumentNullException("vdSwitches");
         }

         foreach (var vdSwitch in vdSwitches)
         {
            // Stays null unless the policy is fully built, and that decides below whether anything
            // is yielded for this switch.
            VDSwitchUplinkTeamingPolicy vdSwitchTeamingPolicy = null;
            try
            {
               VimTypes.DistributedVirtualSwitch dvSwitch = (VimTypes.DistributedVirtualSwitch)_client.VdsVimClient.GetView(
                                                            MoHelper.ConvertToViNetMoRef(vdSwitch.Id), null);

               // The default port config is cast to the vendor setting type to reach
               // UplinkTeamingPolicy.
               VimTypes.EvtetoUplinkPortTeamingPolicy teamingPolicy = ((VimTypes.EvteToDVSPortSetting)dvSwitch.Config.DefaultPortConfig).UplinkTeamingPolicy;
               // Nothing is built when the policy is null. In the constructor below, failBack is
               // true when RollingOrder has no value or is false, so RollingOrder true gives
               // failBack false. notifySwitches becomes false when NotifySwitches is missing. Each
               // Inherited flag is false when its setting object is null, or for failover
               // detection when FailureCriteria or CheckBeacon is null.
               if (teamingPolicy != null)
               {
                  string[] allUplinkPorts; string[] activeUplinkPorts;
                  LoadBalancingPolicy loadBalancingPolicy;
                  NetworkFailoverDetectionPolicy netFailoverDetectionPolicy;
                  // Fills the port lists and policy enums from the teaming policy. The unused
                  // ports are then derived from the active and all lists together with the uplink
                  // port names configured on the switch itself.
                  ExtractTeamingPolicyInfo(teamingPolicy, out allUplinkPorts, out activeUplinkPorts, out loadBalancingPolicy, out netFailoverDetectionPolicy);

                  var unusedUplinkPorts = GetUnusedAdapters(activeUplinkPorts, allUplinkPorts, ((VimTypes.DVSNameArrayUplinkPortPolicy)dvSwitch.Config.UplinkPortPolicy).UplinkPortName);

                  // Create policy
                  vdSwitchTeamingPolicy = new VDSwitchUplinkTeamingPolicyImpl(
                     id: Guid.NewGuid().ToString("N"),
                     distinguishedNameKey: "VDSwitchUplinkTeamingPolicy",
                     connectionId: ConnectionId,

                     activeUplinkPort: activeUplinkPorts,
                     failBack: !teamingPolicy.RollingOrder.Value.HasValue || !teamingPolicy.RollingOrder.Value.Value,
                     failBackInherited: teamingPolicy.RollingOrder.Inherited,
                     failoverDetectionPolicy: netFailoverDetectionPolicy,
                     failoverDetectionPolicyInherited: teamingPolicy.FailureCriteria != null && teamingPolicy.FailureCriteria.CheckBeacon != null && teamingPolicy.FailureCriteria.CheckBeacon.Inherited,
                     loadBalancingPolicy: loadBalancingPolicy,
                     loadBalancingPolicyInherited: teamingPolicy.Policy != null && teamingPolicy.Policy.Inherited,
                     notifySwitches: teamingPolicy.NotifySwitches != null ? teamingPolicy.NotifySwitches.Value.Value : false,
                     notifySwitchesInherited: teamingPolicy.NotifySwitches != null && teamingPolicy.NotifySwitches.Inherited,
                     standbyUplinkPort: allUplinkPorts,
                     unusedUplinkPort: unusedUplinkPorts,
                     uplinkPortOrderInherited: teamingPolicy.UplinkPortOrder != null && teamingPolicy.UplinkPortOrder.Inherited,
                     vdSwitch: vdSwitch
                  );
               }
            }
            catch (Exception e)
            {
               // Any exception thrown above, including a failed cast or view lookup, is converted
               // into a ViError keyed for this operation and handed to the core error service. If
               // ProcessError returns, the loop goes on to the next switch.
               ViError error = _client.VIClient.ErrorService.ConvertRawServerException("Vds_Impl_VDPolicyServiceImpl_GetVDSwitchUplinkTeamingPolicy_Switches_Error", e);
               EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }

            // The yield sits outside the try because C# forbids yield return inside a try block
            // that has a catch clause.
            if (vdSwitchTeamingPolicy != null)
            {
               yield return vdSwitchTeamingPolicy;
            }
         }
      }

      /// <summary>
      /// Each switch's settings arrive as setting-to-switch pairs, so every policy is tied to the
      /// switch held in the pair's Value.
      /// </summary>
      private IEnumerable<VDSwitchPolicy> GetTrafficShapingImpl(TrafficDirection direction, VDSwitchInterop[] switches)
      {
         if (switches == null)
         {
            throw new ArgumentNullException("switches");
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         foreach (KeyValuePair<VimTypes.DVPortSetting, VDSwitchInterop> portSettingToSwitchMapping in GetPortSettings(switches))
         {
            // Any direction other than In reads OutShapingPolicy.
            VimTypes.DVSTrafficShapingPolicy trafficShape = direction == TrafficDirection.In ? portSettingToSwitchMapping.Key.InShapingPolicy : portSettingToSwitchMapping.Key.OutShapingPolicy;

            // Enabled, average bandwidth, peak bandwidth and burst size default to false or 0 when
            // unset, and each Inherited flag is passed as read.
            yield return new VDSwitchTrafficShapingPolicyImpl(Guid.NewGuid().ToString("N"), "VDSwitchTrafficShapingPolicy", ConnectionId,
               portSettingToSwitchMapping.Value, direction, trafficShape.Enabled.Value.GetValueOrDefault(), trafficShape.Enabled.Inherited,
               trafficShape.AverageBandwidth.Value.GetValueOrDefault(), trafficShape.AverageBandwidth.Inherited,
               trafficShape.PeakBandwidth.Value.GetValueOrDefault(), trafficShape.PeakBandwidth.Inherited,
               trafficShape.BurstSize.Value.GetValueOrDefault(), trafficShape.BurstSize.Inherited);
         }
      }

      /// <summary>
      /// Follows the same flow as the switch overload, pairing each setting with its portgroup.
      /// </summary>
      private IEnumerable<VDPortgroupPolicy> GetTrafficShapingImpl(TrafficDirection direction, VDPortgroupInterop[] portgroups)
      {
         // Must validate input at the Cmdlet level.
         if (portgroups == null)
         {
            throw new ArgumentNullException("portgroups");
         }

         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         foreach (KeyValuePair<VimTypes.DVPortSetting, VDPortgroupInterop> trafficShapingPolicy in GetPortSettings(portgroups))
         {
            VimTypes.DVSTrafficShapingPolicy trafficShape = direction == TrafficDirection.In ? trafficShapingPolicy.Key.InShapingPolicy : trafficShapingPolicy.Key.OutShapingPolicy;
            // Passes burst size, then peak, then average bandwidth, an order unlike the switch and
            // port overloads, so it must match this constructor's parameter order.
            VDPortgroupPolicy policy = new VDPortgroupTrafficShapingPolicyImpl(Guid.NewGuid().ToString("N"), "VDPortgroupTrafficShapingPolicy", ConnectionId, trafficShapingPolicy.Value, direction,
                                                              trafficShape.Enabled.Value.GetValueOrDefault(), trafficShape.Enabled.Inherited,
                                                              trafficShape.BurstSize.Value.GetValueOrDefault(), trafficShape.BurstSize.Inherited,
                                                              trafficShape.PeakBandwidth.Value.GetValueOrDefault(), trafficShape.PeakBandwidth.Inherited,
                                                              trafficShape.AverageBandwidth.Value.GetValueOrDefault(), trafficShape.AverageBandwidth.Inherited);
            yield return policy;
         }
      }

      private IEnumerable<VDPortPolicy> GetTrafficShapingImpl(TrafficDirection direction, VDPortInterop[] ports)
      {
         if (ports == null)
         {
            throw new ArgumentNullException("ports");
         }

         // Validate versions
         _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

         // Matched to ports by index, so settings must come back one per port in input order.
         VimTypes.DVPortSetting[] ips = GetPortSettings(ports);

         for (int i = 0; i < ports.Length; i++)
         {
            // Picks inbound or outbound shaping for ports[i]; any direction other than In reads
            // OutShapingPolicy.
            VimTypes.DVSTrafficShapingPolicy trafficShape = direction == TrafficDirection.In ? ips[i].InShapingPolicy : ips[i].OutShapingPolicy;
            // The "N" format gives the id as 32 hex digits without hyphens. Unset values become
            // false or 0, with their Inherited flags kept.
            yield return new VDPortTrafficShapingPolicyImpl(Guid.NewGuid().ToString("N"), "VDPortTrafficShapingPolicy", ConnectionId, ports[i], direction,
                                                trafficShape.Enabled.Value.GetValueOrDefault(), trafficShape.Enabled.Inherited,
                                                trafficShape.AverageBandwidth.Value.GetValueOrDefault(), trafficShape.AverageBandwidth.Inherited,
                                                trafficShape.PeakBandwidth.Value.GetValueOrDefault(), trafficShape.PeakBandwidth.Inherited,
                                                trafficShape.BurstSize.Value.GetValueOrDefault(), trafficShape.BurstSize.Inherited);
         }
      }
      #endregion
   }
}
