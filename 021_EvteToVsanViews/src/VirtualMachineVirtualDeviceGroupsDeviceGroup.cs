/*
 * One entry of VirtualMachineVirtualDeviceGroups: an integer instance key plus a Description.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineVirtualDeviceGroupsDeviceGroup : DynamicData
    {
        public int GroupInstanceKey { get; set; }
        public Description DeviceInfo { get; set; }
    }

}
