// Stand-in for the maker's VI API binding: the distributed switch and host networking types the callers use.
using System;

namespace EvteTo.Vim
{
   // Both spellings: the callers use both.
   public enum EntityType { distributedVirtualSwitch, distributedVirtualPortgroup, DistributedVirtualSwitch = distributedVirtualSwitch, DistributedVirtualPortgroup = distributedVirtualPortgroup }
   public enum EntityImportType { createEntityWithNewIdentifier, createEntityWithOriginalIdentifier, applyToEntitySpecified, applyToExistingEntity, applyEntityConfiguration }
   public enum DistributedVirtualPortgroupPortgroupType { earlyBinding, lateBinding, ephemeral }
   public enum DistributedVirtualSwitchPortConnecteeConnecteeType { pnic, vmVnic, hostConsoleVnic, hostVmkVnic, systemCrxVnic }
   public enum ConfigSpecOperation { add, edit, remove }
   public enum LinkDiscoveryProtocolConfigOperationType { none, listen, advertise, both }
   public enum LinkDiscoveryProtocolConfigProtocolType { cdp, lldp }
   public enum EvtetoDistributedVirtualSwitchPvlanPortType { promiscuous, isolated, community }

   public class InheritablePolicy : DynamicData { public bool Inherited { get; set; } }
   public class BoolPolicy : InheritablePolicy { public bool? Value { get; set; } }
   public class LongPolicy : InheritablePolicy { public long? Value { get; set; } }
   public class IntPolicy : InheritablePolicy { public int? Value { get; set; } }
   public class StringPolicy : InheritablePolicy { public string Value { get; set; } }
   public class NumericRange : DynamicData { public int Start { get; set; } public int End { get; set; } }
   public class EntityBackupConfig : DynamicData
   {
      public string EntityType { get; set; }
      public byte[] ConfigBlob { get; set; }
      public string Key { get; set; }
      public string Name { get; set; }
      public ManagedObjectReference Container { get; set; }
      public string ConfigVersion { get; set; }
   }
   public class SelectionSet : DynamicData { }
   public class DVSSelection : SelectionSet
   {
      public string DvsUuid { get; set; }
   }
   public class DVPortgroupSelection : SelectionSet
   {
      public string DvsUuid { get; set; }
      public string[] PortgroupKey { get; set; }
   }
   public class DVSConfigInfo : DynamicData
   {
      public string Uuid { get; set; }
      public string Name { get; set; }
      public int NumStandalonePorts { get; set; }
      public int NumPorts { get; set; }
      public int MaxPorts { get; set; }
      public DVSUplinkPortPolicy UplinkPortPolicy { get; set; }
      public ManagedObjectReference[] UplinkPortgroup { get; set; }
      public DVPortSetting DefaultPortConfig { get; set; }
      public DistributedVirtualSwitchProductSpec ProductInfo { get; set; }
      public DVSContactInfo Contact { get; set; }
      public string ConfigVersion { get; set; }
      public string Description { get; set; }
      public DateTime CreateTime { get; set; }
   }
   public class EvteToDVSConfigInfo : DVSConfigInfo
   {
      public int MaxMtu { get; set; }
      public LinkDiscoveryProtocolConfig LinkDiscoveryProtocolConfig { get; set; }
      public EvteToDVSPvlanMapEntry[] PvlanConfig { get; set; }
   }
   public class DVSConfigSpec : DynamicData
   {
      public string ConfigVersion { get; set; }
      public string Name { get; set; }
      public int? MaxPorts { get; set; }
      public DVSUplinkPortPolicy UplinkPortPolicy { get; set; }
      public DVPortSetting DefaultPortConfig { get; set; }
      public DistributedVirtualSwitchHostMemberConfigSpec[] Host { get; set; }
      public DVSContactInfo Contact { get; set; }
      public string Description { get; set; }
   }
   public class EvteToDVSConfigSpec : DVSConfigSpec
   {
      public int? MaxMtu { get; set; }
      public LinkDiscoveryProtocolConfig LinkDiscoveryProtocolConfig { get; set; }
      public EvteToDVSPvlanConfigSpec[] PvlanConfigSpec { get; set; }
   }
   public class DVSContactInfo : DynamicData
   {
      public string Name { get; set; }
      public string Contact { get; set; }
   }
   public class DVSNameArrayUplinkPortPolicy : DVSUplinkPortPolicy
   {
      public string[] UplinkPortName { get; set; }
   }
   public class DVSTrafficShapingPolicy : InheritablePolicy
   {
      public BoolPolicy Enabled { get; set; }
      public LongPolicy AverageBandwidth { get; set; }
      public LongPolicy PeakBandwidth { get; set; }
      public LongPolicy BurstSize { get; set; }
   }
   public class DVSSecurityPolicy : InheritablePolicy
   {
      public BoolPolicy AllowPromiscuous { get; set; }
      public BoolPolicy MacChanges { get; set; }
      public BoolPolicy ForgedTransmits { get; set; }
   }
   public class DVSFailureCriteria : InheritablePolicy
   {
      public StringPolicy CheckSpeed { get; set; }
      public IntPolicy Speed { get; set; }
      public BoolPolicy CheckDuplex { get; set; }
      public BoolPolicy FullDuplex { get; set; }
      public BoolPolicy CheckErrorPercent { get; set; }
      public IntPolicy Percentage { get; set; }
      public BoolPolicy CheckBeacon { get; set; }
   }
   public class EvtetoUplinkPortTeamingPolicy : InheritablePolicy
   {
      public StringPolicy Policy { get; set; }
      public BoolPolicy ReversePolicy { get; set; }
      public BoolPolicy NotifySwitches { get; set; }
      public BoolPolicy RollingOrder { get; set; }
      public DVSFailureCriteria FailureCriteria { get; set; }
      public EvteToUplinkPortOrderPolicy UplinkPortOrder { get; set; }
   }
   public class EvteToUplinkPortOrderPolicy : InheritablePolicy
   {
      public string[] ActiveUplinkPort { get; set; }
      public string[] StandbyUplinkPort { get; set; }
   }
   public class EvteToUplinkLacpPolicy : InheritablePolicy
   {
      public BoolPolicy Enable { get; set; }
      public StringPolicy Mode { get; set; }
   }
   public class EvtetoDistributedVirtualSwitchVlanSpec : InheritablePolicy { }
   public class EvtetoDistributedVirtualSwitchVlanIdSpec : EvtetoDistributedVirtualSwitchVlanSpec
   {
      public int VlanId { get; set; }
   }
   public class EvtetoDistributedVirtualSwitchTrunkVlanSpec : EvtetoDistributedVirtualSwitchVlanSpec
   {
      public NumericRange[] VlanId { get; set; }
   }
   public class EvtetoDistributedVirtualSwitchPvlanSpec : EvtetoDistributedVirtualSwitchVlanSpec
   {
      public int PvlanId { get; set; }
   }
   public class EvteToDVSPvlanMapEntry : DynamicData
   {
      public int PrimaryVlanId { get; set; }
      public int SecondaryVlanId { get; set; }
      public string PvlanType { get; set; }
   }
   public class EvteToDVSPvlanConfigSpec : DynamicData
   {
      public EvteToDVSPvlanMapEntry PvlanEntry { get; set; }
      public string Operation { get; set; }
   }
   public class EvteToDVSPortgroupPolicy : DVPortgroupPolicy
   {
      public bool VlanOverrideAllowed { get; set; }
      public bool UplinkTeamingOverrideAllowed { get; set; }
      public bool SecurityPolicyOverrideAllowed { get; set; }
   }
   public class DVSUplinkPortPolicy : DynamicData { }
   public class DistributedVirtualSwitchHostMemberBacking : DynamicData { }
   public class DVPortgroupPolicy : DynamicData
   {
      public bool BlockOverrideAllowed { get; set; }
      public bool ShapingOverrideAllowed { get; set; }
      public bool VendorConfigOverrideAllowed { get; set; }
      public bool LivePortMovingAllowed { get; set; }
      public bool PortConfigResetAtDisconnect { get; set; }
   }
   public class DVPortConfigInfo : DynamicData
   {
      public string Name { get; set; }
      public string Description { get; set; }
      public DVPortSetting Setting { get; set; }
      public string ConfigVersion { get; set; }
   }
   public class DVPortState : DynamicData { public DVPortStatus RuntimeInfo { get; set; } }
   public class DVPortStatus : DynamicData
   {
      public bool LinkUp { get; set; }
      public bool Blocked { get; set; }
      public string MacAddress { get; set; }
   }
   public class DVSSummary : DynamicData
   {
      public string Name { get; set; }
      public string Uuid { get; set; }
      public int NumPorts { get; set; }
      public DistributedVirtualSwitchProductSpec ProductInfo { get; set; }
      public ManagedObjectReference[] HostMember { get; set; }
      public string Description { get; set; }
      public DVSContactInfo Contact { get; set; }
   }
   public class DVSNetworkResourcePool : DynamicData { public string Key { get; set; } public string Name { get; set; } }
   public class HostPortGroupPort : DynamicData { public string Key { get; set; } public string Type { get; set; } }
   public class HostNetworkConfigResult : DynamicData { public string[] VnicDevice { get; set; } }
   public class DVPortgroupConfigInfo : DynamicData
   {
      public string Key { get; set; }
      public string Name { get; set; }
      public int NumPorts { get; set; }
      public ManagedObjectReference DistributedVirtualSwitch { get; set; }
      public DVPortSetting DefaultPortConfig { get; set; }
      public string Description { get; set; }
      public string Type { get; set; }
      public DVPortgroupPolicy Policy { get; set; }
      public string ConfigVersion { get; set; }
      public bool? AutoExpand { get; set; }
      public DVPortgroupConfigInfo_LinkedView LinkedView { get; set; }
   }
   public class DVPortgroupConfigSpec : DynamicData
   {
      public string ConfigVersion { get; set; }
      public string Name { get; set; }
      public int? NumPorts { get; set; }
      public DVPortSetting DefaultPortConfig { get; set; }
      public string Description { get; set; }
      public string Type { get; set; }
      public DVPortgroupPolicy Policy { get; set; }
      public bool? AutoExpand { get; set; }
   }
   public class DVPortConfigSpec : DynamicData
   {
      public string Operation { get; set; }
      public string Key { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public DVPortSetting Setting { get; set; }
      public string ConfigVersion { get; set; }
   }
   public class DistributedVirtualPort : DynamicData
   {
      public string Key { get; set; }
      public DVPortConfigInfo Config { get; set; }
      public string DvsUuid { get; set; }
      public string PortgroupKey { get; set; }
      public ManagedObjectReference ProxyHost { get; set; }
      public DistributedVirtualSwitchPortConnectee Connectee { get; set; }
      public DVPortState State { get; set; }
   }
   public class DistributedVirtualSwitchPortCriteria : DynamicData
   {
      public bool? Connected { get; set; }
      public bool? Active { get; set; }
      public bool? UplinkPort { get; set; }
      public bool? Inside { get; set; }
      public string[] PortgroupKey { get; set; }
      public string[] PortKey { get; set; }
      public ManagedObjectReference[] Host { get; set; }
   }
   public class DistributedVirtualSwitchPortConnectee : DynamicData
   {
      public ManagedObjectReference ConnectedEntity { get; set; }
      public string NicKey { get; set; }
      public string Type { get; set; }
      public string AddressHint { get; set; }
   }
   public class DistributedVirtualSwitchPortConnection : DynamicData
   {
      public string SwitchUuid { get; set; }
      public string PortgroupKey { get; set; }
      public string PortKey { get; set; }
      public int? ConnectionCookie { get; set; }
   }
   public class DistributedVirtualSwitchProductSpec : DynamicData
   {
      public string Name { get; set; }
      public string Vendor { get; set; }
      public string Version { get; set; }
      public string Build { get; set; }
   }
   public class DistributedVirtualSwitchHostMemberConfigSpec : DynamicData
   {
      public string Operation { get; set; }
      public ManagedObjectReference Host { get; set; }
      public DistributedVirtualSwitchHostMemberBacking Backing { get; set; }
      public int? MaxProxySwitchPorts { get; set; }
   }
   public class DistributedVirtualSwitchHostMemberPnicBacking : DistributedVirtualSwitchHostMemberBacking
   {
      public DistributedVirtualSwitchHostMemberPnicSpec[] PnicSpec { get; set; }
   }
   public class DistributedVirtualSwitchHostMemberPnicSpec : DynamicData
   {
      public string PnicDevice { get; set; }
      public string UplinkPortKey { get; set; }
      public string UplinkPortgroupKey { get; set; }
   }
   public class DistributedVirtualSwitchManagerImportResult : DynamicData
   {
      public ManagedObjectReference[] DistributedVirtualSwitch { get; set; }
      public ManagedObjectReference[] DistributedVirtualPortgroup { get; set; }
      public ImportOperationBulkFaultFaultOnImport[] ImportFault { get; set; }
   }
   public class ImportOperationBulkFaultFaultOnImport : DynamicData
   {
      public string EntityType { get; set; }
      public string Key { get; set; }
      public LocalizedMethodFault Fault { get; set; }
   }
   public class DvsOperationBulkFault : DvsFault { public DvsOperationBulkFaultFaultOnHost[] HostFault { get; set; } }
   public class DvsOperationBulkFaultFaultOnHost : DynamicData { public ManagedObjectReference Host { get; set; } public LocalizedMethodFault Fault { get; set; } }
   public class DvsFault : VimFault { }
   public class VirtualEthernetCardDistributedVirtualPortBackingInfo : VirtualDeviceBackingInfo
   {
      public DistributedVirtualSwitchPortConnection Port { get; set; }
   }
   public class LinkDiscoveryProtocolConfig : DynamicData
   {
      public string Protocol { get; set; }
      public string Operation { get; set; }
   }
   public class HostNetworkPolicy : DynamicData
   {
      public HostNicTeamingPolicy NicTeaming { get; set; }
   }
   public class HostNetworkConfig : DynamicData
   {
      public HostVirtualSwitchConfig[] Vswitch { get; set; }
      public HostProxySwitchConfig[] ProxySwitch { get; set; }
      public HostPortGroupConfig[] Portgroup { get; set; }
      public HostVirtualNicConfig[] Vnic { get; set; }
      public HostVirtualNicConfig[] ConsoleVnic { get; set; }
   }
   public class HostProxySwitch : DynamicData
   {
      public string DvsUuid { get; set; }
      public string DvsName { get; set; }
      public string Key { get; set; }
      public int NumPorts { get; set; }
      public string[] Pnic { get; set; }
      public KeyValue[] UplinkPort { get; set; }
      public HostProxySwitchSpec Spec { get; set; }
   }
   public class HostProxySwitchConfig : DynamicData
   {
      public string ChangeOperation { get; set; }
      public string Uuid { get; set; }
      public HostProxySwitchSpec Spec { get; set; }
   }
   public class HostProxySwitchSpec : DynamicData
   {
      public DistributedVirtualSwitchHostMemberBacking Backing { get; set; }
   }
   public class HostVirtualSwitchConfig : DynamicData
   {
      public string ChangeOperation { get; set; }
      public string Name { get; set; }
      public HostVirtualSwitchSpec Spec { get; set; }
   }
   public class HostVirtualSwitchSpec : DynamicData
   {
      public int NumPorts { get; set; }
      public HostVirtualSwitchBridge Bridge { get; set; }
      public HostNetworkPolicy Policy { get; set; }
      public int? Mtu { get; set; }
   }
   public class HostVirtualSwitchBridge : DynamicData { }
   public class HostVirtualSwitchBondBridge : HostVirtualSwitchBridge
   {
      public string[] NicDevice { get; set; }
   }
   public class HostPortGroupConfig : DynamicData
   {
      public string ChangeOperation { get; set; }
      public HostPortGroupSpec Spec { get; set; }
   }
   public class HostPortGroupSpec : DynamicData
   {
      public string Name { get; set; }
      public int VlanId { get; set; }
      public string VswitchName { get; set; }
      public HostNetworkPolicy Policy { get; set; }
   }
   public class HostVirtualNicConfig : DynamicData
   {
      public string ChangeOperation { get; set; }
      public string Device { get; set; }
      public string Portgroup { get; set; }
      public HostVirtualNicSpec Spec { get; set; }
   }
   public class HostVirtualNicSpec : DynamicData
   {
      public string Mac { get; set; }
      public string Portgroup { get; set; }
      public DistributedVirtualSwitchPortConnection DistributedVirtualPort { get; set; }
      public int? Mtu { get; set; }
   }
}
