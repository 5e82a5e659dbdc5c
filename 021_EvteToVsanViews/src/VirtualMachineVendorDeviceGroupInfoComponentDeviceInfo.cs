/*
 * Describes one component device by its type, vendor name and device name, with a plain
 * configurable flag and a VirtualDevice object.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VirtualMachineVendorDeviceGroupInfoComponentDeviceInfo : DynamicData
    {
        public string Type { get; set; }
        public string VendorName { get; set; }
        public string DeviceName { get; set; }
        public bool IsConfigurable { get; set; }
        public VirtualDevice Device { get; set; }
    }

}
