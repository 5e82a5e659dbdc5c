/*
 * Wraps an array of VirtualMachineVirtualDeviceGroupsDeviceGroup entries.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineVirtualDeviceGroups : DynamicData
    {
        public VirtualMachineVirtualDeviceGroupsDeviceGroup[] DeviceGroup { get; set; }
    }

}
