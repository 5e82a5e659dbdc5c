/*
 * Declares the contract for host networking operations: querying, creating, changing and removing
 * standard and distributed port groups and switches, host physical and virtual network adapters,
 * host-wide network settings, NIC teaming and security policies, and host network stacks. The
 * interface holds no state and sets no call order. Objects returned by one method are the inputs
 * of another; for example, a policy returned by a Get method is what the matching Set method
 * takes. Many operations exist as several overloads, and the older ones stay marked Obsolete so
 * compiled callers still bind while new parameters are added beside them.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Every implementing class must supply every member declared here, so removing or changing a
    /// signature breaks both implementers and compiled callers; this is why new options arrive as
    /// extra overloads instead.
    /// </summary>
    public interface VirtualNetworkService
    {
        /// <summary>
        /// A bare null argument to GetVirtualPortGroup does not compile. It matches this overload,
        /// the VMHostInterop one and the string uid one, and string has no conversion to either
        /// interop type, so the call is ambiguous; cast null to the intended type.
        /// </summary>
        IEnumerable<VirtualPortGroupInterop> GetVirtualPortGroup(VirtualMachineInterop vm);

        IEnumerable<VirtualPortGroupInterop> GetVirtualPortGroup(VMHostInterop vmHost);

        /// <summary>
        /// These filter overloads return VirtualPortGroupBaseInterop rather than
        /// VirtualPortGroupInterop, so a caller must test the runtime type before using members of
        /// a derived port group type.
        /// </summary>
        IEnumerable<VirtualPortGroupBaseInterop> GetVirtualPortGroup(string[] nameList,
            string[] idList,
            List<VIObjectInterop> containerList,
            bool standard,
            bool distributed);

        /// <summary>
        /// Takes the same filters as the five-argument form plus a tag list. Being a separate
        /// overload rather than an optional parameter lets existing compiled calls to the
        /// five-argument form keep binding.
        /// </summary>
        IEnumerable<VirtualPortGroupBaseInterop> GetVirtualPortGroup(string[] nameList,
            string[] idList,
            List<VIObjectInterop> containerList,
            bool standard,
            bool distributed,
            IList<TagInterop> tagList);

        /// <summary>
        /// Returns a sequence even though a single name is given, so callers should not assume
        /// exactly one element.
        /// </summary>
        IEnumerable<VirtualPortGroupInterop> GetVirtualPortGroup(VirtualSwitchInterop virtualSwitch,
            string name);
        
        /// <summary>
        /// Unlike the other GetVirtualPortGroup overloads, this one returns a single port group
        /// rather than a sequence.
        /// </summary>
        VirtualPortGroupInterop GetVirtualPortGroup(string uid);

        /// <summary>
        /// vLanId is nullable, so a caller may pass no VLAN value; the signature does not fix what
        /// an implementation does with null.
        /// </summary>
        VirtualPortGroupInterop NewVirtualPortGroup(VirtualSwitchInterop virtualSwitch,
            string name, int? vLanId);

        void RemoveVirtualPortGroup(VirtualPortGroupInterop virtualPortGroup);

        /// <summary>
        /// Returns a port group, so callers should continue with the returned object rather than
        /// assume the argument was updated in place.
        /// </summary>
        VirtualPortGroupInterop SetVirtualPortGroup(VirtualPortGroupInterop virtualPortGroup,
            string name, int? vLanId);

        /// <summary>
        /// Four lookups follow: adapters and virtual machines for a port group, with the parameter
        /// type choosing between distributed and standard port groups.
        /// </summary>
        IEnumerable<NetworkAdapterInterop> GetNetworkAdapterByDistributedPortgroup(
                DistributedPortGroupInterop portgroup);

        IEnumerable<VirtualMachineInterop> GetVirtualMachineByDistributedPortgroup(
            DistributedPortGroupInterop portgroup);

        IEnumerable<NetworkAdapterInterop> GetNetworkAdapterByStandardPortgroup(
                VirtualPortGroupInterop portgroup);

        IEnumerable<VirtualMachineInterop> GetVirtualMachineByStandardPortgroup(
            VirtualPortGroupInterop portgroup);

        /// <summary>
        /// Overloaded on host versus virtual machine; the argument's static type picks the overload
        /// at compile time.
        /// </summary>
        IEnumerable<VirtualSwitchInterop> GetVirtualSwitch(VMHostInterop host);

        IEnumerable<VirtualSwitchInterop> GetVirtualSwitch(VirtualMachineInterop vm);

        /// <summary>
        /// Obsolete without the error flag, so calls still compile but raise a compiler warning at
        /// each call site.
        /// </summary>
        [Obsolete("Use GetVirtualSwitch instead")]
        IEnumerable<DistributedSwitchInterop> GetDVS(VMHostInterop host);

        IEnumerable<VirtualPortGroupBaseInterop> GetVirtualPortgroupBaseByNetworkId(string id);

        DistributedPortGroupInterop GetDistributedPortgroupById(string id);

        DistributedSwitchInterop GetDistributedSwitchById(string id);

        /// <summary>
        /// Like the port group filter, this returns the base switch type, so results have to be
        /// type-tested before derived members are used.
        /// </summary>
        IEnumerable<VirtualSwitchBaseInterop> GetVirtualSwitch(string[] nameList,
            string[] idList,
            List<VIObjectInterop> containerList,
            bool standard,
            bool distributed);

        /// <summary>
        /// numPorts and mtu are nullable here, unlike numPorts in the obsolete NewVirtualSwitch
        /// overload below.
        /// </summary>
        VirtualSwitchInterop SetVirtualSwitch(
            VirtualSwitchInterop virtualSwitch,
            int? numPorts,
            string[] nicList,
            int? mtu);

        /// <summary>
        /// Overload choice example: NewVirtualSwitch(host, "sw", 64, nics, null) binds to this
        /// obsolete overload, because int to int is an identity conversion and beats int to int?.
        /// To reach the current overload, pass (int?)64 or null for numPorts.
        /// </summary>
        [Obsolete("Use the non-obsolete overload instead.")]
        VirtualSwitchInterop NewVirtualSwitch(VMHostInterop host,
            string name, int numPorts, string[] nicList, int? mtu);

        VirtualSwitchInterop NewVirtualSwitch(VMHostInterop host,
            string name, int? numPorts, string[] nicList, int? mtu);

        void RemoveVirtualSwitch(VirtualSwitchInterop vswitch);

        /// <summary>
        /// Takes four lists together with the target switch; the signature does not say whether
        /// empty lists or nulls are accepted.
        /// </summary>
        void AddVirtualSwitchPhysicalNetworkAdapter(
            IList<PhysicalNicInterop> physicalNics,
            IList<HostVirtualNicInterop> virtualNics,
            IList<VirtualPortGroupInterop> virtualPortgroups,
            VirtualSwitchInterop virtualSwitch);

        void RemoveVirtualSwitchPhysicalNetworkAdapter(PhysicalNicInterop physicalNic);

        /// <summary>
        /// The three bool flags and the name and id arrays act as filters; the result is an array,
        /// not a lazy sequence.
        /// </summary>
        HostNicInterop[] GetVMHostNetworkAdapter(VMHostInterop host,
            bool retrievePhysical,
            bool retrieveConsole,
            bool retrieveVmKernel,
            string[] name,
            string[] id);

        /// <summary>
        /// The message is joined from literals at compile time, and the \r\n pairs make the warning
        /// text span several lines. It names the replacement signature as plain text, so if that
        /// signature changes, this text must be edited by hand.
        /// </summary>
        [Obsolete("This method is deprecated. Use GetVMHostNetworkAdapter(\r\n" +
            "         VirtualSwitchBaseInterop virtualSwitch,\r\n" +
            "         IList<VirtualPortGroupBaseInterop> portGroup,\r\n" +
           "         IList<VMHostInterop> vmHost, \r\n" +
            "         bool retrievePhysical,\r\n" +
            "         bool retrieveConsole,\r\n" +
            "         bool retrieveVmKernel,\r\n" +
            "         string[] name,\r\n" +
            "         string[] id) instead.")]
        HostNicInterop[] GetVMHostNetworkAdapter(DistributedSwitchInterop distributedSwitch,
            bool retrievePhysical,
            bool retrieveConsole,
            bool retrieveVmKernel,
            string[] name,
            string[] id);

        [Obsolete("This method is deprecated. Use GetVMHostNetworkAdapter(\r\n" +
             "         VirtualSwitchBaseInterop virtualSwitch,\r\n" +
             "         IList<VirtualPortGroupBaseInterop> portGroup,\r\n" +
            "         IList<VMHostInterop> vmHost, \r\n" +
             "         bool retrievePhysical,\r\n" +
             "         bool retrieveConsole,\r\n" +
             "         bool retrieveVmKernel,\r\n" +
             "         string[] name,\r\n" +
             "         string[] id) instead.")]
        HostNicInterop[] GetVMHostNetworkAdapter(VirtualSwitchBaseInterop virtualSwitch,
            IList<VirtualPortGroupBaseInterop> portGroup,
            bool retrievePhysical,
            bool retrieveConsole,
            bool retrieveVmKernel,
            string[] name,
            string[] id);

        /// <summary>
        /// The current overload: the same filters as the obsolete ones, plus a list of hosts.
        /// </summary>
        HostNicInterop[] GetVMHostNetworkAdapter(
            VirtualSwitchBaseInterop virtualSwitch,
            IList<VirtualPortGroupBaseInterop> portGroup,
            IList<VMHostInterop> vmHost,
            bool retrievePhysical,
            bool retrieveConsole,
            bool retrieveVmKernel,
            string[] name,
            string[] id);

        /// <summary>
        /// NewVMHostNetworkAdapter overloads take 15, 16, 17 and 25 parameters, and each keeps the
        /// previous parameter order and adds parameters at the end, so moving to a newer overload
        /// means appending arguments.
        /// </summary>
        [Obsolete("Use the overload with more parameters.")]
        HostVirtualNicInterop NewVMHostNetworkAdapter(VMHostInterop host,
            string portGroupName,
            string portKey,
            VirtualSwitchBaseInterop virtualSwitch,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool isConsoleNic,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? managementTrafficEnabled);

        [Obsolete("Use the overload with more parameters.")]
        HostVirtualNicInterop NewVMHostNetworkAdapter(VMHostInterop host,
            string portGroupName,
            string portKey,
            VirtualSwitchBaseInterop virtualSwitch,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool isConsoleNic,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled);

        [Obsolete("Use the overload with more parameters. This one is provided for binary backwards compatibility.")]
        HostVirtualNicInterop NewVMHostNetworkAdapter(VMHostInterop host,
            string portGroupName,
            string portKey,
            VirtualSwitchBaseInterop virtualSwitch,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool isConsoleNic,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled,
            HostNetworkStackInterop networkStack);

        /// <summary>
        /// Here vsanWitnessEnabled comes before provisioningEnabled, while the newest
        /// SetVMHostNetworkAdapter puts provisioningEnabled first. All of these are bool?, so
        /// swapping them in a positional call still compiles; named arguments avoid this.
        /// </summary>
        HostVirtualNicInterop NewVMHostNetworkAdapter(VMHostInterop host,
            string portGroupName,
            string portKey,
            VirtualSwitchBaseInterop virtualSwitch,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool isConsoleNic,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled,
            HostNetworkStackInterop networkStack,
            bool? vsanWitnessEnabled,
            bool? vsanStargeClusterClientEnabled,
            bool? provisioningEnabled,
            bool? vSphereReplicationEnabled,
            bool? vSphereReplicationNFCEnabled,
            bool? vSphereBackupNFCEnabled,
            bool? nvmeTcpEnabled,
            bool? nvmeRdmaEnabled);

        /// <summary>
        /// Takes the host virtual NIC object itself, not an identifier.
        /// </summary>
        void RemoveVmHostNetworkAdapter(HostVirtualNicInterop hostVirtualNic);

        /// <summary>
        /// Overloaded with SetVMHostNetworkAdapter for HostVirtualNicInterop, but the parameter
        /// counts differ, so the NIC type and argument count together pick the overload.
        /// </summary>
        PhysicalNicInterop SetVMHostNetworkAdapter(PhysicalNicInterop nic,
            bool? isDuplex,
            int? bitRatePerSecMb);

        /// <summary>
        /// SetVMHostNetworkAdapter overloads grow from 13 to 14, 18 and 22 parameters, each
        /// appending to the one before.
        /// </summary>
        [Obsolete("Use the overload with more parameters.")]
        HostVirtualNicInterop SetVMHostNetworkAdapter(HostVirtualNicInterop nic,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool useDhcp,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? ipv6Enabled,
            bool? managementTrafficEnabled);

        [Obsolete("Use the overload with more parameters. This one is provided for binary backwards compatibility.")]
        HostVirtualNicInterop SetVMHostNetworkAdapter(HostVirtualNicInterop nic,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool useDhcp,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? ipv6Enabled,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled);

        [Obsolete("Use the overload with more parameters. This one is provided for binary backwards compatibility.")]
        HostVirtualNicInterop SetVMHostNetworkAdapter(HostVirtualNicInterop nic,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool useDhcp,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? ipv6Enabled,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled,
            bool? provisioningEnabled,
            bool? vSphereReplicationEnabled,
            bool? vSphereReplicationNFCEnabled,
            bool? vSphereBackupNFCEnabled);

        /// <summary>
        /// Current overload; useDhcp is a plain bool while the other flags are nullable, so a
        /// caller must always give a DHCP choice.
        /// </summary>
        HostVirtualNicInterop SetVMHostNetworkAdapter(HostVirtualNicInterop nic,
            string ipAddress,
            string subnetMask,
            string macAddress,
            int? mtu,
            bool useDhcp,
            bool? useForVMotion,
            bool? faultToleranceLoggingEnabled,
            bool? ipv6ThroughDhcp,
            bool? automaticIPv6,
            string[] ipv6,
            bool? ipv6Enabled,
            bool? managementTrafficEnabled,
            bool? vsanTrafficEnabled,
            bool? provisioningEnabled,
            bool? vSphereReplicationEnabled,
            bool? vSphereReplicationNFCEnabled,
            bool? vSphereBackupNFCEnabled,
            bool? vsanWitnessEnabled,
            bool? vsanStargeClusterClientEnabled,
            bool? nvmeTcpEnabled,
            bool? nvmeRdmaEnabled);

        /// <summary>
        /// The target is typed VirtualPortGroupBase rather than an Interop type like the other port
        /// group parameters, and the result is the base HostNicInterop type.
        /// </summary>
        HostNicInterop MoveVirtualNetworkAdapter(
            HostVirtualNicInterop virtualNic,
            VirtualPortGroupBase distributedPortGroup);

        /// <summary>
        /// Returns the network info object that SetVmHostNetwork takes as its first argument.
        /// </summary>
        VMHostNetworkInfoInterop GetVmHostNetwork(VMHostInterop host);

        /// <summary>
        /// The pair order is inconsistent: consoleGatewayDevice precedes consoleGateway, while
        /// vmKernelGateway precedes vmKernelGatewayDevice, and the V6 pairs put the gateway first.
        /// All are strings, so a positional mix-up compiles; named arguments are safer.
        /// </summary>
        VMHostNetworkInfoInterop SetVmHostNetwork(VMHostNetworkInfoInterop network,
            string consoleGatewayDevice,
            string consoleGateway,
            string vmKernelGateway,
            string vmKernelGatewayDevice,
            string domainName,
            string hostName,
            bool? dnsFromDhcp,
            string dnsDhcpAdapter,
            string[] dnsAddress,
            string[] searchDomain,
            bool? ipv6Enabled,
            string consoleV6Gateway,
            string consoleV6GatewayDevice,
            string vmKernelV6Gateway,
            string vmKernelV6GatewayDevice);

        /// <summary>
        /// The switch and port group overloads return different policy types, and each is the input
        /// of its own Set method below.
        /// </summary>
        NicTeamingVirtualSwitchPolicyInterop GetNicTeamingPolicy(
            VirtualSwitchInterop virtualSwitch);

        NicTeamingVirtualPortGroupPolicyInterop GetNicTeamingPolicy(
            VirtualPortGroupInterop virtualPortGroup);

        /// <summary>
        /// The three NIC lists state which physical adapters become active, standby or unused.
        /// beaconInterval appears only in this switch-level version.
        /// </summary>
        NicTeamingPolicyInterop SetNicTeamingVirtualSwitchPolicy(
            NicTeamingVirtualSwitchPolicyInterop policy,
            LoadBalancingPolicy? balancingPolicy,
            NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
            int? beaconInterval,
            bool? notifySwitches,
            bool? failbackEnabled,
            IList<PhysicalNicInterop> makeNicActive,
            IList<PhysicalNicInterop> makeNicStandby,
            IList<PhysicalNicInterop> makeNicUnused);

        /// <summary>
        /// The port group version has no beaconInterval and instead takes five inherit flags, one
        /// for each teaming setting.
        /// </summary>
        NicTeamingPolicyInterop SetNicTeamingVirtualPortGroupPolicy(
            NicTeamingVirtualPortGroupPolicyInterop policy,
            LoadBalancingPolicy? balancingPolicy,
            NetworkFailoverDetectionPolicy? failoverDetectionPolicy,
            bool? notifySwitches,
            bool? failbackEnabled,
            IList<PhysicalNicInterop> makeNicActive,
            IList<PhysicalNicInterop> makeNicStandby,
            IList<PhysicalNicInterop> makeNicUnused,
            bool? inheritFailback,
            bool? inheritFailoverOrder,
            bool? inheritLoadBalancingPolicy,
            bool? inheritNetworkFailoverDetectionPolicy,
            bool? inheritNotifySwitches);

        /// <summary>
        /// The switch and port group overloads return distinct security policy types, matched by
        /// SetVirtualSwitchSecurityPolicy and SetVirtualPortgroupSecurityPolicy.
        /// </summary>
        VirtualSwitchSecurityPolicyInterop GetSecurityPolicy(
            VirtualSwitchInterop virtualSwitch);

        VirtualPortGroupSecurityPolicyInterop GetSecurityPolicy(
            VirtualPortGroupInterop virtualPortGroup);

        VirtualSwitchSecurityPolicyInterop SetVirtualSwitchSecurityPolicy(
            VirtualSwitchSecurityPolicyInterop policy,
            bool? allowPromiscuous,
            bool? forgedTransmits,
            bool? macChanges);

        /// <summary>
        /// Besides the three values, the port group version takes a matching inherit flag for each
        /// of them.
        /// </summary>
        VirtualPortGroupSecurityPolicyInterop SetVirtualPortgroupSecurityPolicy(
            VirtualPortGroupSecurityPolicyInterop policy,
            bool? allowPromiscuous,
            bool? forgedTransmits,
            bool? macChanges,
            bool? allowPromiscuousInherited,
            bool? forgedTransmitsInherited,
            bool? macChangesInherited);

        /// <summary>
        /// Takes a host identifier string rather than a VMHostInterop, unlike the other host-scoped
        /// methods.
        /// </summary>
        IEnumerable<HostNetworkStackInterop> GetHostNetworkStack(string hostId);

        /// <summary>
        /// The result of GetHostNetworkStack feeds this method; every setting is nullable or a
        /// reference, so each can be left without a value.
        /// </summary>
        HostNetworkStackInterop SetVmHostNetworkStack(HostNetworkStackInterop networkStack,
            string name,
            string vMKernelGateway,
            string vMKernelV6Gateway,
            int? maxNumberOfConnections,
            HostNetworkStackCongestionControlAlgoritm? congestionControlAlgoritm,
            string domainName,
            string hostName,
            bool? dnsFromDhcp,
            string[] dnsAddress,
            string[] searchDomain);
    }
}
