/*
 * Interop faces for host NICs: virtual NICs, of console and VMkernel kinds, and physical NICs
 * extend a shared NIC face.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic
{
   public interface HostNicInterop : V1.VIObjectInterop
   {
   }

   public interface HostVirtualNicInterop : HostNicInterop, Types.V1.Host.Networking.Nic.HostVirtualNic
   {
      /// <summary>
      /// Virtual NICs alone expose the id of their host, as a string.
      /// </summary>
      string VMHostId { get; }
   }

   public interface HostConsoleVirtualNicInterop : HostVirtualNicInterop
   {
   }

   public interface HostVMKernelVirtualNicInterop : HostVirtualNicInterop
   {
   }

   public interface PhysicalNicInterop : HostNicInterop, Types.V1.Host.Networking.Nic.PhysicalNic
   {
   }

   public interface NicTeamingPolicyInterop
   {
   }
}
