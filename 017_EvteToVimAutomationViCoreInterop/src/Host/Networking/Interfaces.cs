/*
 * Interop faces for host networking: switches, port groups, the network stack and the switches'
 * and port groups' security and NIC teaming policies. Standard and distributed switches extend the
 * switch base face, and standard and distributed port groups extend a port group base face. The
 * policy faces and the network info face declare nothing and extend nothing.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking
{
   public interface HostNetworkStackInterop : V1.VIObjectInterop
   {
   }

   public interface VMHostNetworkInfoInterop
   {
   }

   public interface VirtualSwitchBaseInterop : V1.VIObjectInterop, Types.V1.Host.Networking.VirtualSwitchBase
   {
   }

   public interface VirtualSwitchInterop : VirtualSwitchBaseInterop
   {
   }

   public interface DistributedSwitchInterop : VirtualSwitchBaseInterop, Types.V1.Host.Networking.DistributedSwitch
   {
   }

   public interface VirtualPortGroupInterop : VirtualPortGroupBaseInterop, Types.V1.Host.Networking.VirtualPortGroup
   {
   }

   public interface DistributedPortGroupInterop : VirtualPortGroupBaseInterop, Types.V1.Host.Networking.DistributedPortGroup
   {
   }

   public interface VirtualPortGroupSecurityPolicyInterop
   {
   }

   public interface VirtualSwitchSecurityPolicyInterop
   {
   }

   public interface NicTeamingVirtualPortGroupPolicyInterop
   {
   }

   public interface NicTeamingVirtualSwitchPolicyInterop
   {
   }
}
