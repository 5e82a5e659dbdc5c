using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice
{
   /// <summary>
   /// Extension parameters for a vmxnet3 adapter with RDMA, exposing only the protocol.
   /// </summary>
   public interface Vmxnet3VrdmaExtensionParametersInterop
      : VirtualNetworkAdapterExtensionParametersInterop
   {
      /// <summary>
      /// The RDMA protocol used for communication.
      /// </summary>
      VrdmaDeviceProtocol DeviceProtocol { get; }
   }
}
