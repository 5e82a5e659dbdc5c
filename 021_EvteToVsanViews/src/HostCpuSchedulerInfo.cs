/*
 * Holds a single CPU scheduler policy string as settable data.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class HostCpuSchedulerInfo : DynamicData
    {
        public string Policy { get; set; }
    }

}
