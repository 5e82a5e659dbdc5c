/*
 * Links a cluster reference with a VsanClusterHclInfo object.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanClusterSubscriptionInfo : DynamicData
    {
        public ManagedObjectReference Cluster { get; set; }
        public VsanClusterHclInfo HclInfo { get; set; }
    }

}
