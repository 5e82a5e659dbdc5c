/*
 * Holds one device swap info object under the LsiToPvscsi property.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineVirtualDeviceSwap : DynamicData
    {
        public VirtualMachineVirtualDeviceSwapDeviceSwapInfo LsiToPvscsi { get; set; }
    }

}
