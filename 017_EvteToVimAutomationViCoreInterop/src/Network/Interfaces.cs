/*
 * Interop face for networks, joining object interop and the public network type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Network
{
   public interface NetworkInterop : V1.VIObjectInterop, Types.V1.Network.Network
   {
   }
}
