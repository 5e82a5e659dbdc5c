/*
 * Defines the public data shapes of distributed switches: switches, portgroups, ports, private
 * VLANs, VLAN configurations and policies. Every policy interface derives from VDObjectCore. Each
 * concrete policy pairs a kind (blocked, security, traffic shaping, LACP, teaming) with a level
 * through VDSwitchPolicy, VDPortgroupPolicy or VDPortPolicy, and that level interface gives back
 * the owning object. VlanRange and VlanRangeList are the only types with code, and their ToString
 * methods build the text for trunk ranges.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;

namespace EvteTo.VimAutomation.Vds.Types.V1
{
   /// <summary>
   /// The one member that every Vds policy interface inherits, so code holding any policy can read
   /// its Uid without knowing its kind.
   /// </summary>
   public interface VDObjectCore
   {
      string Uid { get; }
   }

   public interface VDSwitch : DistributedSwitch, ViCore.Types.V1.AnnotationManagement.Annotatable
   {
      string Key { get; }
      /// <summary>
      /// Nullable, unlike the port counts, so a switch can report no MTU.
      /// </summary>
      int? Mtu { get; }
      int NumPorts { get; }
      int NumUplinkPorts { get; }
      int MaxPorts { get; }
      string Notes { get; }
      string ContactName { get; }
      string ContactDetails { get; }
      string Version { get; }
      string Vendor { get; }
      ViCore.Types.V1.Inventory.Datacenter Datacenter { get; }
      ViCore.Types.V1.Inventory.Folder Folder { get; }
   }

   public interface VDPortgroup : DistributedPortGroup, ViCore.Types.V1.AnnotationManagement.Annotatable
   {
      string Key { get; }
      int NumPorts { get; }
      string Notes { get; }
      DistributedPortGroupPortBinding PortBinding { get; }
      VDSwitch VDSwitch { get; }
      bool IsUplink { get; }
   }

   public interface VDPort : ExtensionData
   {
      string Key { get; }
      string Name { get; }
      VDSwitch Switch { get; }
      VDPortgroup Portgroup { get; }
   }

   public interface VDSwitchPrivateVlan : VIObject
   {
      int PrimaryVlanId { get; }
      int SecondaryVlanId { get; }
      PrivateVlanType PrivateVlanType { get; }
      VDSwitch VdSwitch { get; }
   }

   public enum VlanType { SingleVlan, Trunk, PrivateVlan }

   /// <summary>
   /// Unknown is 0, so a default or unset value reads as Unknown rather than Promiscuous.
   /// </summary>
   public enum PrivateVlanType { Unknown, Promiscuous, Isolated, Community }

   /// <summary>
   /// Unset is 0 here and in LinkDiscoveryOperation, so the default of either enum reads as Unset.
   /// </summary>
   public enum LinkDiscoveryProtocol { Unset, Cdp, Lldp }

   public enum LinkDiscoveryOperation { Unset, Disabled, Listen, Advertise, Both }

   /// <summary>
   /// Disabled is 0, so an unset mode reads as Disabled.
   /// </summary>
   public enum UplinkLacpMode { Disabled, Active, Passive }

   /// <summary>
   /// Only In and Out are distinct values; in_, Ingress, out_ and Egress are aliases. Parsing
   /// "Ingress" therefore yields In, while ToString on that value may print any name that shares
   /// it.
   /// </summary>
   public enum TrafficDirection { In, Out, in_ = In, out_ = Out, Ingress = In, Egress = Out }

   public interface VlanConfiguration
   {
      VlanType VlanType { get; }
   }

   public interface SingleVlanConfiguration : VlanConfiguration
   {
      int VlanId { get; }
   }

   public interface VlanTrunkConfiguration : VlanConfiguration
   {
      VlanRangeList Ranges { get; }
   }

   public interface PrivateVlanConfiguration : VlanConfiguration
   {
      int PrimaryVlanId { get; }
      int SecondaryVlanId { get; }
      PrivateVlanType PrivateVlanType { get; }
   }

   /// <summary>An inclusive range of VLAN ids.</summary>
   public class VlanRange
   {
      /// <summary>
      /// Both ends are stored as given, and the range includes both of them.
      /// </summary>
      public VlanRange(int startVlanId, int endVlanId)
      {
         StartVlanId = startVlanId;
         EndVlanId = endVlanId;
      }

      /// <summary>
      /// The private setters keep a range fixed for code outside the class after construction.
      /// </summary>
      public int StartVlanId { get; private set; }
      public int EndVlanId { get; private set; }

      public override string ToString()
      {
         // Prints one id when both ends match, otherwise start-end: (5,5) gives "5" and (1,10)
         // gives "1-10".
         return StartVlanId == EndVlanId ? StartVlanId.ToString() : StartVlanId + "-" + EndVlanId;
      }
   }

   /// <summary>A list of VLAN ranges, written as "1-10, 20".</summary>
   public class VlanRangeList : List<VlanRange>
   {
      /// <summary>
      /// Copies the given ranges into the list; a null sequence makes the List constructor throw
      /// ArgumentNullException.
      /// </summary>
      public VlanRangeList(IEnumerable<VlanRange> ranges) : base(ranges) { }

      public override string ToString()
      {
         // Joins each range's own ToString with ", ", so ranges (1,10) and (20,20) give "1-10,
         // 20".
         return string.Join(", ", this);
      }
   }

   /// <summary>
   /// Unlike the other kinds, the teaming policies sit in this namespace and take their level
   /// interface from the Policy namespace.
   /// </summary>
   public interface VDSwitchUplinkTeamingPolicy : UplinkTeamingPolicy, VDObjectCore, Policy.VDSwitchPolicy { }

   public interface VDPortgroupUplinkTeamingPolicy : UplinkTeamingPolicy, VDObjectCore, Policy.VDPortgroupPolicy { }

   public interface VDPortUplinkTeamingPolicy : UplinkTeamingPolicy, VDObjectCore, Policy.VDPortPolicy { }
}

namespace EvteTo.VimAutomation.Vds.Types.V1.Policy
{
   /// <summary>
   /// Each level interface returns the owning object, so a policy from GetPolicy can be matched
   /// back to its switch, portgroup or port.
   /// </summary>
   public interface VDSwitchPolicy : VDObjectCore
   {
      VDSwitch VDSwitch { get; }
   }

   public interface VDPortgroupPolicy : VDObjectCore
   {
      VDPortgroup VDPortgroup { get; }
   }

   public interface VDPortPolicy : VDObjectCore
   {
      VDPort VDPort { get; }
   }

   public interface BlockedPolicy : VDObjectCore
   {
      bool Blocked { get; }
   }

   public interface SecurityPolicy : VDObjectCore
   {
      bool AllowPromiscuous { get; }
      bool ForgedTransmits { get; }
      bool MacChanges { get; }
   }

   public interface TrafficShapingPolicy : VDObjectCore
   {
      TrafficDirection Direction { get; }
      bool Enabled { get; }
      long AverageBandwidth { get; }
      long PeakBandwidth { get; }
      long BurstSize { get; }
   }

   public interface UplinkLacpPolicy : VDObjectCore
   {
      bool Enabled { get; }
      UplinkLacpMode Mode { get; }
   }

   /// <summary>
   /// Each kind is crossed with each level. Results typed as a level interface are told apart by
   /// testing for the kind, for example `is SecurityPolicy`.
   /// </summary>
   public interface VDSwitchBlockedPolicy : BlockedPolicy, VDSwitchPolicy { }
   public interface VDPortgroupBlockedPolicy : BlockedPolicy, VDPortgroupPolicy { }
   public interface VDPortBlockedPolicy : BlockedPolicy, VDPortPolicy { }
   public interface VDSwitchSecurityPolicy : SecurityPolicy, VDSwitchPolicy { }
   public interface VDPortgroupSecurityPolicy : SecurityPolicy, VDPortgroupPolicy { }
   public interface VDPortSecurityPolicy : SecurityPolicy, VDPortPolicy { }
   public interface VDSwitchTrafficShapingPolicy : TrafficShapingPolicy, VDSwitchPolicy { }
   public interface VDPortgroupTrafficShapingPolicy : TrafficShapingPolicy, VDPortgroupPolicy { }
   public interface VDPortTrafficShapingPolicy : TrafficShapingPolicy, VDPortPolicy { }
   public interface VDSwitchUplinkLacpPolicy : UplinkLacpPolicy, VDSwitchPolicy { }
   public interface VDPortgroupUplinkLacpPolicy : UplinkLacpPolicy, VDPortgroupPolicy { }
   public interface VDPortUplinkLacpPolicy : UplinkLacpPolicy, VDPortPolicy { }
   /// <summary>
   /// Has a level but no kind interface.
   /// </summary>
   public interface VDPortgroupOverridePolicy : VDPortgroupPolicy { }
}
