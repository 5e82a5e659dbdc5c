/*
 * Joins the virtual device interop with the ScsiController type and exposes an integer Key.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice
{
   public interface ScsiControllerInterop : VirtualDeviceInterop, EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.ScsiController
   {
      int Key { get; }
   }
}
