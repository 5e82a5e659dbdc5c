/*
 * Describes a device class name with three plain bool capability flags, each false unless set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class HostDvxClass : DynamicData
    {
        public string DeviceClass { get; set; }
        public bool CheckpointSupported { get; set; }
        public bool SwDMATracingSupported { get; set; }
        public bool SriovNic { get; set; }
    }

}
