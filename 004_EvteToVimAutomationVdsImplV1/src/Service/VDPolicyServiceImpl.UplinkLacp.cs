/*
 * Converts distributed switches, port groups and ports into uplink LACP policy objects. Each
 * policy records whether LACP is enabled, its mode, and whether each value is inherited. Each
 * method checks its argument for null and calls the API version check with 5 and 1. It then passes
 * the items or their owning switches to VDSwitchServiceImpl.AssertEvtetoImplementation, reads port
 * settings through GetPortSettings and builds one policy per setting. All three methods are
 * iterators, so none of these checks runs until the caller starts enumerating.
 */
namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   using System;
   using System.Collections.Generic;
   using Impl.V1;
   using Impl.V1.Policy;
   using Interop.V1.Service;
   using Types.V1.Policy;
   using EvteTo.VimAutomation.Vds.Interop.V1;
   using EvteTo.VimAutomation.Vds.Types.V1;
   using Vim;
   using VimAutomation.ViCore.Types.V1;

   internal partial class VDPolicyServiceImpl : VDPolicyService
   {
      /// <summary>
      /// Yields one policy per key/value pair from GetPortSettings; each pair carries the switch
      /// its setting belongs to, so results are matched by pair rather than by position.
      /// </summary>
      public IEnumerable<VDSwitchPolicy> ToSwitchPolicy(VDSwitchInterop[] switches)
      {
         // Because the method is an iterator, this null check throws only on the first MoveNext,
         // not when ToSwitchPolicy itself is called.
         if (switches == null)
         {
            throw new ArgumentNullException("switches");
         }

         // The version check comes before the implementation check, so neither the check nor any
         // settings read happens when it throws.
         this._client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);
         VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll(switches, input => (VDSwitchInterop)input));

         foreach (KeyValuePair<DVPortSetting, VDSwitchInterop> pair in this.GetPortSettings(switches))
         {
            // Each policy gets a fresh GUID in N format, 32 hex digits without hyphens. A null
            // Enable value becomes false and a null Mode becomes Disabled. A non-null Mode is
            // parsed ignoring case, so a string that names no UplinkLacpMode member makes
            // Enum.Parse throw and ends the enumeration.
            yield return new VDSwitchUplinkLacpPolicyImpl(
                                        Guid.NewGuid().ToString("N"),
                                        "VDPortgroupUplinkLacpPolicy",
                                        this.ConnectionId,
                                        pair.Value,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Enable.Value.GetValueOrDefault(),
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Enable.Inherited,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Value != null ? (UplinkLacpMode)Enum.Parse(typeof(UplinkLacpMode), ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Value, true) : UplinkLacpMode.Disabled,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Inherited);
         }
      }

      /// <summary>
      /// Same conversion as ToSwitchPolicy, applied to port groups: the Enable and Mode mapping is
      /// identical, including the false and Disabled defaults for null values.
      /// </summary>
      public IEnumerable<VDPortgroupPolicy> ToPortgroupPolicy(VDPortgroupInterop[] portgroups)
      {
         if (portgroups == null)
         {
            throw new ArgumentNullException("portgroups");
         }

         this._client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);
         // A port group is checked through its owning switch, so the same implementation check can be
         // reused for it.
         VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll(portgroups, (VDPortgroupInterop input) => (VDSwitchInterop)input.VDSwitch));

         foreach (KeyValuePair<DVPortSetting, VDPortgroupInterop> pair in this.GetPortSettings(portgroups))
         {
            yield return new VDPortgroupUplinkLacpPolicyImpl(
                                        Guid.NewGuid().ToString("N"),
                                        "VDPortgroupUplinkLacpPolicy",
                                        this.ConnectionId,
                                        pair.Value,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Enable.Value.GetValueOrDefault(),
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Enable.Inherited,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Value != null? (UplinkLacpMode)Enum.Parse(typeof(UplinkLacpMode), ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Value, true) : UplinkLacpMode.Disabled,
                                        ((EvteToDVSPortSetting)pair.Key).LacpPolicy.Mode.Inherited);
         }
      }

      /// <summary>
      /// Unlike the other two methods, this reads all settings into an array before the first
      /// policy is yielded rather than walking pairs.
      /// </summary>
      public IEnumerable<VDPortPolicy> ToPortPolicy(VDPortInterop[] ports)
      {
         if (ports == null)
         {
            throw new ArgumentNullException("ports");
         }

         this._client.VIClient.ConnectivityService.TryValidateApiVersionSupported(5, 1);
         VDSwitchServiceImpl.AssertEvtetoImplementation(Array.ConvertAll(ports, (VDPortInterop input) => (VDSwitchInterop)input.Switch));
         // The cast to EvteToDVSPortSetting relies on the implementation check above; without that
         // check, another switch kind could make this cast fail at run time.
         EvteToDVSPortSetting[] publicPortSettings = Array.ConvertAll(this.GetPortSettings(ports), (DVPortSetting input) => (EvteToDVSPortSetting)input);
         // Results are paired by index, so ports[i] takes the i-th setting; this relies on
         // GetPortSettings returning one setting per port in the order of ports.
         for (int i = 0; i < ports.Length; i++)
         {
            yield return new VDPortUplinkLacpPolicyImpl(
                                          Guid.NewGuid().ToString("N"),
                                          "VDPortgroupUplinkLacpPolicy",
                                          this.ConnectionId,
                                          ports[i],
                                          publicPortSettings[i].LacpPolicy.Enable.Value.GetValueOrDefault(),
                                          publicPortSettings[i].LacpPolicy.Enable.Inherited,
                                          publicPortSettings[i].LacpPolicy.Mode.Value != null ? (UplinkLacpMode)Enum.Parse(typeof(UplinkLacpMode), publicPortSettings[i].LacpPolicy.Mode.Value, true) : UplinkLacpMode.Disabled,
                                          publicPortSettings[i].LacpPolicy.Mode.Inherited);
         }
      }
   }
}
