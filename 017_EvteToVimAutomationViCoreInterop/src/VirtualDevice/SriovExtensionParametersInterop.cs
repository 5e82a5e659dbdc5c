namespace EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice
{
   /// <summary>
   /// Extension parameters for a network adapter backed by an SR-IOV virtual function.
   /// </summary>
   public interface SriovExtensionParametersInterop : VirtualNetworkAdapterExtensionParametersInterop
   {
      /// <summary>
      /// The ID of the physical function used to create the virtual function that backs
      /// the virtual NIC.
      /// </summary>
      string PhysicalFunction { get; }
   }
}
