/*
 * Describes an offload spec by id, name and an array of type strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class DistributedVirtualSwitchNetworkOffloadSpec : DynamicData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string[] Types { get; set; }
    }

}
