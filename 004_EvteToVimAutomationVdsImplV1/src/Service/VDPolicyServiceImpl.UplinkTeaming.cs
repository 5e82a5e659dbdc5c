/*
 * Re-reads distributed switch, portgroup and port policies from the server and applies uplink
 * teaming changes to any of those three levels. SetVDUplinkTeamingPolicy validates its arguments
 * and builds one port setting with GetVDUplinkTeamingSettings. It then sends that setting to the
 * port, portgroup or switch through its extension data and reads the resulting policy back from
 * the server. GetVDUplinkTeamingSettings fills only the sub-policies whose value or inherited flag
 * was given, taking missing values from the passed policy. For uplink order it fetches the current
 * policy again and merges lists with SetUplinkPortState. Each ReGet helper first looks up the
 * entity by id or key, then requests one policy for it and returns the first enumerated item.
 */
namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvteTo.Vim;
    using EvteTo.VimAutomation.Sdk.Types.V1;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.ViCore.Types.V1;
    using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
    using EvteTo.VimAutomation.Vds.Impl.V1.Policy;
    using EvteTo.VimAutomation.Vds.Interop.V1;
    using EvteTo.VimAutomation.Vds.Interop.V1.Service;
    using EvteTo.VimAutomation.Vds.Types.V1;
    using EvteTo.VimAutomation.Vds.Types.V1.Policy;

    #region VDPolicyServiceImpl : VDPolicyService

    internal partial class VDPolicyServiceImpl : VDPolicyService
    {
        /// <summary>
        /// Looks up the switch by its id, converts it to VDSwitchInterop and asks for the traffic
        /// shaping policy in the same Direction as the given policy. Only the first item of each
        /// lookup is used, so the result is a fresh copy of that one switch policy.
        /// </summary>
        private VDSwitchPolicy ReGetTrafficShapingPolicy(VDSwitchTrafficShapingPolicyImpl policy)
        {
            var vds = _client.VDSwitchService.GetVDSwitchById(new string[] { policy.VDSwitch.Id }).GetEnumerator();
            vds.MoveNext();
            var pol = _client.VDPolicyService.GetVDTrafficShapingPolicyPolicy(
                new VDSwitchInterop[]{MoHelper.ConvertToVersion<VDSwitchInterop>(vds.Current)}, policy.Direction).GetEnumerator();
            pol.MoveNext();
            return pol.Current;
        }

        /// <summary>
        /// Same two-step lookup as the traffic shaping variant: switch by id first, then the
        /// blocked policy of that single switch.
        /// </summary>
        private VDSwitchPolicy ReGetBlockedPolicy(VDSwitchBlockedPolicyImpl policy)
        {
            var vds = _client.VDSwitchService.GetVDSwitchById(new string[] { policy.VDSwitch.Id }).GetEnumerator();
            vds.MoveNext();

            var pol = _client.VDPolicyService.GetVDBlockedPolicy(
                new VDSwitchInterop[] {MoHelper.ConvertToVersion<VDSwitchInterop>(vds.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        /// <summary>
        /// Portgroup overload: the portgroup is looked up by id and converted to VDPortgroupInterop
        /// before its blocked policy is requested.
        /// </summary>
        private VDPortgroupPolicy ReGetBlockedPolicy(VDPortgroupBlockedPolicyImpl policy)
        {
            var vdPgInterop = _client.VDPortgroupService.GetVDPortgroup(new string[] { policy.VDPortgroup.Id }).GetEnumerator();
            vdPgInterop.MoveNext();
            
            var pol = _client.VDPolicyService.GetVDBlockedPolicy(new VDPortgroupInterop[]{MoHelper.ConvertToVersion<VDPortgroupInterop>(vdPgInterop.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        /// <summary>
        /// Port overload: ports have no id here, so the port is found by its Key on its owning
        /// switch.
        /// </summary>
        private VDPortPolicy ReGetBlockedPolicy(VDPortBlockedPolicyImpl policy)
        {
            // Only the switch and key filters are supplied; the other lookup arguments are passed
            // as null.
            var vdPortInterop = _client.VDPortgroupService.GetVDPort(new VDSwitchInterop[]{(VDSwitchInterop)policy.VDPort.Switch}, null, new string[]{policy.VDPort.Key}, null, null, null).GetEnumerator();
            vdPortInterop.MoveNext();

            var pol = _client.VDPolicyService.GetVDBlockedPolicy(new VDPortInterop[]{MoHelper.ConvertToVersion<VDPortInterop>(vdPortInterop.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        /// <summary>
        /// Portgroup by id, then its security policy; the first item of each enumeration is taken.
        /// </summary>
        private VDPortgroupPolicy ReGetSecurityPolicy(VDPortgroupSecurityPolicyImpl policy)
        {
            var vdPgInterop = _client.VDPortgroupService.GetVDPortgroup(new string[] { policy.VDPortgroup.Id }).GetEnumerator();
            vdPgInterop.MoveNext();
            
            var pol = _client.VDPolicyService.GetVDSecurityPolicy(new VDPortgroupInterop[]{MoHelper.ConvertToVersion<VDPortgroupInterop>(vdPgInterop.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        /// <summary>
        /// Switch by id, then its security policy, returned as a VDSwitchPolicy.
        /// </summary>
        private VDSwitchPolicy ReGetSecurityPolicy(VDSwitchSecurityPolicyImpl policy)
        {
            var vds = _client.VDSwitchService.GetVDSwitchById(new string[] { policy.VDSwitch.Id }).GetEnumerator();
            vds.MoveNext();

            var pol = _client.VDPolicyService.GetVDSecurityPolicy(
                new VDSwitchInterop[]{MoHelper.ConvertToVersion<VDSwitchInterop>(vds.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        /// <summary>
        /// Port by key on its switch, then its security policy, mirroring the blocked-policy port
        /// overload.
        /// </summary>
        private VDPortPolicy ReGetSecurityPolicy(VDPortSecurityPolicyImpl policy)
        {
            var vdPortInterop = _client.VDPortgroupService.GetVDPort(new VDSwitchInterop[]{(VDSwitchInterop)policy.VDPort.Switch}, null, new string[]{policy.VDPort.Key}, null, null, null).GetEnumerator();
            vdPortInterop.MoveNext();

            var pol = _client.VDPolicyService.GetVDSecurityPolicy(new VDPortInterop[]{MoHelper.ConvertToVersion<VDPortInterop>(vdPortInterop.Current)}).GetEnumerator();
            pol.MoveNext();

            return pol.Current;
        }

        #region UplinkTeamingPolicyService Implementation

        /// <summary>
        /// Gets the port uplink teaming policy.
        /// </summary>
        /// <param name="ports">dvSwitch VDPort whose uplink teaming policy to retrieve.</param>
        /// <returns>
        /// dvSwitch VDPortUplinkTeamingPolicy objects.
        /// </returns>
        public IEnumerable<VDPortPolicy> GetVDPortUplinkTeamingPolicy(VDPortInterop[] ports)
        {
            // Calls GetUplinkTeamingPolicy through the VDPortPolicyProvider view of this object;
            // SetVDUplinkTeamingPolicy and GetVDUplinkTeamingSettings use this to read port
            // policies back.
            return ((VDPortPolicyProvider)this).GetUplinkTeamingPolicy(ports);
        }

        /// <summary>
        /// Gets the Distributed Switch uplink teaming policy.
        /// </summary>
        /// <param name="vdSwitches">Distributed Switch objects of which to get the uplink teaming policy.</param>
        /// <returns>Distributed Switch uplink teaming policy objects.</returns>
        public IEnumerable<VDSwitchPolicy> GetVDSwitchUplinkTeamingPolicy(VDSwitchInterop[] vdSwitches)
        {
            // Delegates to GetVdSwitchUplinkTeamingPolicyImpl; SetVDUplinkTeamingPolicy reads
            // switch policies back through this method after a reconfiguration.
            return GetVdSwitchUplinkTeamingPolicyImpl(vdSwitches);
        }

        /// <summary>
        /// Sets the uplink teaming policy for the entity.
        /// </summary>
        /// <param name="policy">The policy whose uplink teaming policy to set.</param>
        /// <param name="failBack">When true, fail back to the uplink with higher priority when it comes back.</param>
        /// <param name="failBackInherited"> Used for policies that are at the Distributed Port Group and Distributed Port level
        /// of the hierarchy. Indicates that the setting for the parent needs to be inherited again.</param>
        /// <param name="failoverDetectionPolicy">The network failover detection policy.</param>
        /// <param name="failoverDetectionPolicyInherited">Used for policies that are at the Distributed Port Group and Distributed Port level
        /// of the hierarchy. Indicates that the setting for the parent needs to be inherited again.</param>
        /// <param name="loadBalancingPolicy">The load balancing policy.</param>
        /// <param name="loadBalancingPolicyInherited">Used for policies that are at the Distributed Port Group and Distributed Port level
        /// of the hierarchy. Indicates that the setting for the parent needs to be inherited again.</param>
        /// <param name="notifySwitches">Whether to notify switches.</param>
        /// <param name="notifySwitchesInherited">used for policies that are at the Distributed Port Group and Distributed Port level
        /// of the hierarchy. Indicates that the setting for the parent needs to be inherited again.</param>
        /// <param name="activeUplinkPort">The uplink ports that are to be used as active.</param>
        /// <param name="standbyUplinkPort">The uplink ports that are to be used as standby.</param>
        /// <param name="unusedUplinkPort">The uplink ports that are to be used as unused.</param>
        /// <param name="uplinkPortOrderInherited"> Used for policies that are at the Distributed Port Group and Distributed Port level
        /// of the hierarchy. Indicates that the setting for the parent needs to be inherited again.</param>
        public UplinkTeamingPolicy SetVDUplinkTeamingPolicy(  
            UplinkTeamingPolicy policy, bool? failBack, bool? failBackInherited,
            NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
            bool? failoverDetectionPolicyInherited, LoadBalancingPolicy? loadBalancingPolicy, 
            bool? loadBalancingPolicyInherited, bool? notifySwitches, bool? notifySwitchesInherited,
            string[] activeUplinkPort, string[] standbyUplinkPort, string[] unusedUplinkPort,
            bool? uplinkPortOrderInherited)
        {
            // Stays null and is returned as null if policy is none of the three handled policy
            // types.
            UplinkTeamingPolicy newPolicy = null;

            if (policy == null)
            {
                throw new ArgumentNullException("policy");
            }

            // Omitted arguments are the only ones that do not count, so a false flag or an empty,
            // non-null array is enough to pass this check.
            if (!failBack.HasValue
                && !failBackInherited.HasValue
                && !failoverDetectionPolicy.HasValue
                && !failoverDetectionPolicyInherited.HasValue
                && !loadBalancingPolicy.HasValue
                && !loadBalancingPolicyInherited.HasValue
                && !notifySwitches.HasValue
                && !notifySwitchesInherited.HasValue
                && activeUplinkPort == null
                && standbyUplinkPort == null
                && unusedUplinkPort == null
                && !uplinkPortOrderInherited.HasValue)
            {
                throw new ArgumentException("At least one of the parameters must be specified.");
            }

            // A switch sits at the top of the hierarchy, so only a true inherited flag is rejected
            // here; a false one is still allowed and is written as Inherited = false.
            if ((policy is VDSwitchUplinkTeamingPolicy)
                && ((failBackInherited.HasValue && failBackInherited.Value)
                    || (failoverDetectionPolicyInherited.HasValue && failoverDetectionPolicyInherited.Value)
                    || (loadBalancingPolicyInherited.HasValue && loadBalancingPolicyInherited.Value)
                    || (notifySwitchesInherited.HasValue && notifySwitchesInherited.Value)
                    || (uplinkPortOrderInherited.HasValue && uplinkPortOrderInherited.Value)))
            {
                throw new ArgumentException("VDSwitch policies cannot be inherited.");
            }

            // Runs before any settings are built or sent, so nothing is changed on a connection
            // that fails the API 4.0 check.
            _client.VIClient.ConnectivityService.TryValidateApiVersionSupported(4, 0);

            // Built once and reused: it becomes the port's Setting, or the DefaultPortConfig of a
            // portgroup or switch.
            var evtetoOrder = GetVDUplinkTeamingSettings(failBack, failBackInherited, failoverDetectionPolicy,
                                                         failoverDetectionPolicyInherited, loadBalancingPolicy,
                                                         loadBalancingPolicyInherited, notifySwitches,
                                                         notifySwitchesInherited, activeUplinkPort, standbyUplinkPort,
                                                         unusedUplinkPort, uplinkPortOrderInherited, policy);

            if (policy is VDPortUplinkTeamingPolicy)
            {
                var genericPolicy = policy as VDPortUplinkTeamingPolicy;
                // A port has no managed object of its own here; its edits go through the
                // DistributedVirtualSwitch held in the owning switch's extension data.
                var dvSwitch = ((DistributedVirtualSwitch)((ExtensionData)((VDPortPolicy)genericPolicy).VDPort.Switch).ExtensionData);

                // An edit operation keyed by the port's Key changes only that port on the switch.
                var newPortConfigSpec = new DVPortConfigSpec
                {
                    Operation = ConfigSpecOperation.edit.ToString(),
                    Key = ((VDPortPolicy)genericPolicy).VDPort.Key,
                    Setting = evtetoOrder
                };

                dvSwitch.ReconfigureDVPort(new[] {newPortConfigSpec});

                // Re-read from the server so the returned object shows what was actually applied,
                // not what was requested.
                var NewPolicy =
                    GetVDPortUplinkTeamingPolicy(new VDPortInterop[] { (VDPortInterop)((VDPortPolicy)genericPolicy).VDPort }).GetEnumerator();
                NewPolicy.MoveNext();
                newPolicy = (UplinkTeamingPolicy)NewPolicy.Current;
            }
            else if (policy is VDPortgroupUplinkTeamingPolicy)
            {
                var genericPolicy = policy as VDPortgroupUplinkTeamingPolicy;
                var dvPortgroup = (DistributedVirtualPortgroup)((ExtensionData)((VDPortgroupPolicy)genericPolicy).VDPortgroup).ExtensionData;
                // Refreshes only ConfigVersion. In the vSphere API the reconfigure spec must carry
                // the current version, otherwise the server rejects it as a concurrent change.
                dvPortgroup.UpdateViewData(new[] { "Config.ConfigVersion" });

                var newPortgroupConfigSpec = new DVPortgroupConfigSpec
                                                 {
                                                     ConfigVersion = dvPortgroup.Config.ConfigVersion,
                                                     DefaultPortConfig = evtetoOrder
                                                 };

                // Only DefaultPortConfig is set, so other portgroup settings are left as they are.
                dvPortgroup.ReconfigureDVPortgroup(newPortgroupConfigSpec);

                var NewPolicy =
                    GetVDPortgroupUplinkTeamingPolicy(new VDPortgroupInterop[] { (VDPortgroupInterop)((VDPortgroupPolicy)genericPolicy).VDPortgroup }).GetEnumerator();
                NewPolicy.MoveNext();
                newPolicy = (UplinkTeamingPolicy)NewPolicy.Current;
            }
            else if (policy is VDSwitchUplinkTeamingPolicy)
            {
                var genericPolicy = policy as VDSwitchUplinkTeamingPolicy;
                var dvSwitch = (DistributedVirtualSwitch)((ExtensionData)((VDSwitchPolicy)genericPolicy).VDSwitch).ExtensionData;
                // Same version refresh as for portgroups, done on the switch view just before
                // ReconfigureDvs.
                dvSwitch.UpdateViewData(new[] { "Config.ConfigVersion" });

                var newSwitchConfigSpec = new DVSConfigSpec
                                              {
                                                  ConfigVersion = dvSwitch.Config.ConfigVersion,
                                                  DefaultPortConfig = evtetoOrder
                                              };

                // Changes the switch default port config, which portgroups and ports below it can
                // inherit.
                dvSwitch.ReconfigureDvs(newSwitchConfigSpec);

                var NewPolicy =
                    GetVDSwitchUplinkTeamingPolicy(new VDSwitchInterop[] { (VDSwitchInterop)((VDSwitchPolicy)genericPolicy).VDSwitch }).GetEnumerator();
                NewPolicy.MoveNext();
                newPolicy = (UplinkTeamingPolicy)NewPolicy.Current;
            }

            return newPolicy;
        }

        /// <summary>
        /// Get the vSphere API equivalent of the uplink teaming policy.
        /// </summary>
        /// <param name="oldPolicy">Previous policy to use for unspecified settings.</param>
        private EvteToDVSPortSetting GetVDUplinkTeamingSettings(bool? failBack, bool? failBackInherited,
                                                                NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
                                                                bool? failoverDetectionPolicyInherited,
                                                                LoadBalancingPolicy? loadBalancingPolicy,
                                                                bool? loadBalancingPolicyInherited,
                                                                bool? notifySwitches,
                                                                bool? notifySwitchesInherited,
                                                                string[] activeUplinkPort, string[] standbyUplinkPort,
                                                                string[] unusedUplinkPort, bool? uplinkPortOrderInherited,
                                                                UplinkTeamingPolicy oldPolicy)
        {
            // Sub-policies that stay null are not sent, which leaves those settings unchanged on
            // the server.
            var portSetting = new EvteToDVSPortSetting();
            var evtetoPolicy = portSetting.UplinkTeamingPolicy = new EvtetoUplinkPortTeamingPolicy();

            if (failBack.HasValue || failBackInherited.HasValue)
            {
                evtetoPolicy.RollingOrder = new BoolPolicy();
                // RollingOrder is the inverse of failback. If failBack is true, Value is false. If
                // only failBackInherited is given and oldPolicy.EnableFailback is true, Value is
                // also false. Inherited becomes false when no flag is passed.
                evtetoPolicy.RollingOrder.Value = !(failBack ?? oldPolicy.EnableFailback);
                evtetoPolicy.RollingOrder.Inherited = failBackInherited.GetValueOrDefault();
            }

            if (failoverDetectionPolicy.HasValue || failoverDetectionPolicyInherited.HasValue)
            {
                // Only the beacon check inside FailureCriteria is written; it stands for the
                // choice between beacon probing and link status.
                evtetoPolicy.FailureCriteria = new DVSFailureCriteria();
                evtetoPolicy.FailureCriteria.CheckBeacon = new BoolPolicy();
                if (failoverDetectionPolicy.HasValue)
                {
                    // Any enum value other than BeaconProbing or LinkStatus leaves
                    // CheckBeacon.Value as the new BoolPolicy set it.
                    if (failoverDetectionPolicy == NetworkFailoverDetectionPolicy.BeaconProbing)
                    {
                        evtetoPolicy.FailureCriteria.CheckBeacon.Value = true;
                    }
                    else if (failoverDetectionPolicy == NetworkFailoverDetectionPolicy.LinkStatus)
                    {
                        evtetoPolicy.FailureCriteria.CheckBeacon.Value = false;
                    }
                }
                else
                {
                    // With only the inherited flag given, the beacon setting is kept from
                    // oldPolicy: true exactly when it was BeaconProbing.
                    evtetoPolicy.FailureCriteria.CheckBeacon.Value =
                        oldPolicy.FailoverDetectionPolicy == NetworkFailoverDetectionPolicy.BeaconProbing;
                }

                evtetoPolicy.FailureCriteria.CheckBeacon.Inherited = failoverDetectionPolicyInherited.GetValueOrDefault();
            }

            if (loadBalancingPolicy.HasValue || loadBalancingPolicyInherited.HasValue)
            {
                evtetoPolicy.Policy = new StringPolicy();
                // The given value wins; otherwise the old policy's load balancing is reused, then
                // converted to its API string.
                evtetoPolicy.Policy.Value = LoadBalancingPolicyToApi(loadBalancingPolicy ?? oldPolicy.LoadBalancingPolicy);
                evtetoPolicy.Policy.Inherited = loadBalancingPolicyInherited.GetValueOrDefault();
            }

            if (notifySwitches.HasValue || notifySwitchesInherited.HasValue)
            {
                evtetoPolicy.NotifySwitches = new BoolPolicy();
                // Falls back to the old policy's value when only notifySwitchesInherited is given.
                evtetoPolicy.NotifySwitches.Value = notifySwitches ?? oldPolicy.NotifySwitches;
                evtetoPolicy.NotifySwitches.Inherited = notifySwitchesInherited.GetValueOrDefault();
            }

            // Any uplink array or the order-inherited flag on its own causes the full active and
            // standby lists to be rebuilt.
            if (activeUplinkPort != null
                || standbyUplinkPort != null
                || unusedUplinkPort != null
                || uplinkPortOrderInherited.HasValue)
            {
                // Throws before any server read if one uplink name is placed in two roles.
                ValidateUplinkPorts(activeUplinkPort, standbyUplinkPort, unusedUplinkPort);

                // The current policy is fetched again from the server so the merge starts from its
                // actual lists rather than the caller's object.
                if (oldPolicy is VDPortUplinkTeamingPolicy)
                {
                    var old = GetVDPortUplinkTeamingPolicy(new VDPortInterop[] { (VDPortInterop)((VDPortPolicy)(VDPortUplinkTeamingPolicy)oldPolicy).VDPort }).GetEnumerator();
                    old.MoveNext();
                    oldPolicy = (VDPortUplinkTeamingPolicy)old.Current;
                }
                else if (oldPolicy is VDPortgroupUplinkTeamingPolicy)
                {
                    var old = GetVDPortgroupUplinkTeamingPolicy(new VDPortgroupInterop[] { (VDPortgroupInterop)((VDPortgroupPolicy)(VDPortgroupUplinkTeamingPolicy)oldPolicy).VDPortgroup }).GetEnumerator();
                    old.MoveNext();
                    oldPolicy = (VDPortgroupUplinkTeamingPolicy)old.Current;
                }
                else
                {
                    var old = GetVDSwitchUplinkTeamingPolicy(new VDSwitchInterop[] { (VDSwitchInterop)((VDSwitchPolicy)(VDSwitchUplinkTeamingPolicy)oldPolicy).VDSwitch }).GetEnumerator();
                    old.MoveNext();
                    oldPolicy = (VDSwitchUplinkTeamingPolicy)old.Current;
                }

                // A port named as standby or unused is taken out of the active list.
                evtetoPolicy.UplinkPortOrder = new EvteToUplinkPortOrderPolicy();
                var unuseableUplinks = new List<string>();
                AddToListIfNotEmpty(unuseableUplinks, standbyUplinkPort);
                AddToListIfNotEmpty(unuseableUplinks, unusedUplinkPort);
                // Example: old active [U1,U2] with standby argument [U2] gives active [U1,U2]
                // minus [U2], which is [U1].
                evtetoPolicy.UplinkPortOrder.ActiveUplinkPort = SetUplinkPortState(
                    oldPolicy.ActiveUplinkPort,
                    activeUplinkPort,
                    unuseableUplinks);

                // A fresh list is needed because the previous one was handed to
                // SetUplinkPortState. No unused list is written: a port named as unused is simply
                // removed from both the active and the standby list.
                unuseableUplinks = new List<string>();
                AddToListIfNotEmpty(unuseableUplinks, activeUplinkPort);
                AddToListIfNotEmpty(unuseableUplinks, unusedUplinkPort);
                // Continuing the example: old standby [U3] plus [U2], with nothing to remove,
                // gives [U3,U2].
                evtetoPolicy.UplinkPortOrder.StandbyUplinkPort = SetUplinkPortState(
                    oldPolicy.StandbyUplinkPort,
                    standbyUplinkPort,
                    unuseableUplinks);

                // Inherited is written only when given; otherwise the UplinkPortOrder keeps its
                // default value.
                if (uplinkPortOrderInherited.HasValue)
                {
                    evtetoPolicy.UplinkPortOrder.Inherited = uplinkPortOrderInherited.Value;
                }
            }

            return portSetting;
        }

        /// <summary>
        /// Appends only when HasValue() reports content. The arrays passed in may be null for
        /// omitted arguments, and HasValue() is the only check before AddRange.
        /// </summary>
        private static void AddToListIfNotEmpty(List<string> resultList, string[] arrayToAdd)
        {
            if (arrayToAdd.HasValue())
            {
                resultList.AddRange(arrayToAdd);
            }
        }

        /// <summary>
        /// Ensures that the uplink ports specified will have no duplicates.
        /// </summary>
        /// <param name="activeUplinkPort">The uplink ports that are to be used as active.</param>
        /// <param name="standbyUplinkPort">The uplink ports that are to be used as standby.</param>
        /// <param name="unusedUplinkPort">The uplink ports that are to be used as unused.</param>
        private void ValidateUplinkPorts(string[] activeUplinkPort, string[] standbyUplinkPort, string[] unusedUplinkPort)
        {
            // Checks the three pairs of roles; the first shared name found throws the matching
            // exception. Duplicates inside a single array are not checked.
            AssertNoCommonValues(activeUplinkPort, standbyUplinkPort,
                                 new ArgumentException(
                                     "You cannot select an uplink port as both active and standby."));

            AssertNoCommonValues(activeUplinkPort, unusedUplinkPort,
                                 new ArgumentException(
                                     "You cannot select an uplink port as both active and unused."));

            AssertNoCommonValues(standbyUplinkPort, unusedUplinkPort,
                                 new ArgumentException(
                                     "You cannot select an uplink port as both standby and unused."));
        }

        private static void AssertNoCommonValues(string[] array1, string[] array2, Exception assertException)
        {
            if (array1.HasValue() && array2.HasValue())
            {
                foreach (var value1 in array1)
                {
                    // Uses ordinal == comparison, so "Uplink1" and "uplink1" do not count as a
                    // conflict.
                    if (Array.Exists(array2, value2 => value2 == value1))
                    {
                        throw assertException;
                    }
                }
            }
        }

        /// <summary>
        /// Add the specified names to a list of port names. If any names are in the remove list, remove them from the result.
        /// </summary>
        /// <param name="current">List of port names to be added to.</param>
        /// <param name="add">Array of port names to add.</param>
        /// <param name="remove">List of names to ensure are not in the list.</param>
        /// <returns>Port names that are new or mandatory given the current and remove states.</returns>
        private static string[] SetUplinkPortState(string[] current, string[] add,  IList<string> remove)
        {
            // result stays null unless names remain, so callers get null instead of an empty
            // array.
            var resultList = new List<string>();
            string[] result = null;

            if (current.HasValue())
            {
                resultList.AddRange(current);
            }

            if (add.HasValue())
            {
                foreach (var element in add)
                {
                    // Skips names already present. The order of current is kept and new names go
                    // at the end: current [A,B] plus add [B,C] gives [A,B,C].
                    if (!resultList.Exists(s => s.Equals(element)))
                    {
                        resultList.Add(element);
                    }
                }
            }

            if (remove.HasValue())
            {
                foreach (var element in remove)
                {
                    if (resultList.Exists(s => s.Equals(element)))
                    {
                        // List.Remove drops only the first match, so a name that appears twice in
                        // current would keep one copy.
                        resultList.Remove(element);
                    }
                }
            }

            // An empty result is returned as null; for example, current [A] with remove [A] yields
            // null.
            if (resultList.HasValue())
            {
                result = resultList.ToArray();
            }
            return result;
        }

        #endregion UplinkTeamingPolicyService Implementation
    }

    #endregion
}
