/*
 * Holds a single host UUID string as settable data.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class DataProtectionLoadBalancerBasicInfo : DynamicData
    {
        public string HostUuid { get; set; }
    }

}
