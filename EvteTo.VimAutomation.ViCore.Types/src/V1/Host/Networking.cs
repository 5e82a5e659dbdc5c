/*
 * Types for virtual and distributed switches and their port groups: a teaming settings shape,
 * switch and port group interfaces, and the enums they report. VirtualPortGroup and
 * DistributedPortGroup both build on VirtualPortGroupBase, and each declares its own Key and
 * VirtualSwitch members again.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking
{
   public enum HostNetworkStackCongestionControlAlgoritm
   {
   }

   /// <summary>
   /// Unset is 0, so default(LoadBalancingPolicy) reads Unset rather than a real policy;
   /// NetworkFailoverDetectionPolicy follows the same pattern.
   /// </summary>
   public enum LoadBalancingPolicy
   {
      Unset,
      LoadBalanceIP,
      LoadBalanceSrcMac,
      LoadBalanceSrcId,
      ExplicitFailover,
      LoadBalanceLoadBased
   }

   public interface UplinkTeamingPolicy
   {
      bool EnableFailback { get; }
      NetworkFailoverDetectionPolicy FailoverDetectionPolicy { get; }
      LoadBalancingPolicy LoadBalancingPolicy { get; }
      bool NotifySwitches { get; }
      string[] ActiveUplinkPort { get; }
      string[] StandbyUplinkPort { get; }
   }

   public interface DistributedSwitch : VirtualSwitchBase
   {
      string Key { get; }
      V1.Inventory.Datacenter Datacenter { get; }
   }

   public enum NetworkFailoverDetectionPolicy
   {
      Unset,
      LinkStatus,
      BeaconProbing
   }

   public interface VirtualSwitchBase : VIObject, V1.ExtensionData
   {
   }

   public interface VirtualSwitch : VirtualSwitchBase
   {
   }

   public interface VMHostNetworkInfo : V1.ExtensionData
   {
   }

   public interface NicTeamingPolicy : V1.ExtensionData
   {
   }

   public interface NicTeamingVirtualPortGroupPolicy : NicTeamingPolicy
   {
   }

   public interface NicTeamingVirtualSwitchPolicy : NicTeamingPolicy
   {
   }

   public interface VirtualPortGroupBase : NamedObject, V1.ExtensionData
   {
      string Uid { get; }

      string Key { get; }

      VirtualSwitchBase VirtualSwitch { get; }
   }

   public interface VirtualPortGroup : VirtualPortGroupBase
   {
      PortGroupPort[] Port { get; }

      int VLanId { get; }

      string VirtualSwitchName { get; }

      string VMHostId { get; }

      string VirtualSwitchId { get; }

      /// <summary>
      /// Key and VirtualSwitch here are separate members from the base ones with the same
      /// signatures. A reference typed as VirtualPortGroup binds to these, while one public
      /// property in an implementing class fills both.
      /// </summary>
      string Key { get; }

      VirtualSwitchBase VirtualSwitch { get; }

      IEnumerable<VirtualSwitchBase> ToVirtualSwitch();
   }

   public interface DistributedPortGroup : VirtualPortGroupBase, VIObject
   {
      string Notes { get; }

      V1.Inventory.Datacenter Datacenter { get; }

      DistributedPortGroupPortBinding PortBinding { get; }

      int NumPorts { get; }

      string Key { get; }

      VirtualSwitchBase VirtualSwitch { get; }
   }

   /// <summary>
   /// Static is 0, so an unassigned binding reads Static; Unknown is 3.
   /// </summary>
   public enum DistributedPortGroupPortBinding
   {
      Static,
      Dynamic,
      Ephemeral,
      Unknown
   }

   public interface PortGroupPort
   {
   }
}
