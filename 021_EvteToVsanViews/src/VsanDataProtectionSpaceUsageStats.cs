/*
 * Holds three long overhead values named for total, fragmentation and RAID policy overhead.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanDataProtectionSpaceUsageStats : DynamicData
    {
        public long OverheadB { get; set; }
        public long FragmentationOverheadB { get; set; }
        public long RaidPolicyOverheadB { get; set; }
    }

}
