/*
 * HostNic extends VIObject and V1.ExtensionData and gives every adapter a DeviceName. The virtual
 * kinds add nothing, and only PhysicalNic adds VMHostId.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic
{
   public interface HostNic : VIObject, V1.ExtensionData
   {
      string DeviceName { get; }
   }

   public interface HostVirtualNic : HostNic
   {
   }

   public interface HostVMKernelVirtualNic : HostVirtualNic
   {
   }

   public interface HostConsoleVirtualNic : HostVirtualNic
   {
   }

   public interface PhysicalNic : HostNic
   {
      string VMHostId { get; }
   }
}
