/*
 * Adds a device type string to the target data inherited from VirtualMachineTargetInfo.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineQATInfo : VirtualMachineTargetInfo
    {
        public string DeviceType { get; set; }
    }

}
