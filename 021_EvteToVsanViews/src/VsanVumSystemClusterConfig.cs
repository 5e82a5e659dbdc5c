/*
 * Entry used by VsanVumSystemConfigSpec: a cluster reference and a baseline preference type
 * string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanVumSystemClusterConfig : DynamicData
    {
        public ManagedObjectReference Cluster { get; set; }
        public string BaselinePreferenceType { get; set; }
    }

}
