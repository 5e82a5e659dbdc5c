/*
 * Holds an array of VsanVumSystemClusterConfig entries as its only field.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanVumSystemConfigSpec : DynamicData
    {
        public VsanVumSystemClusterConfig[] ClusterConfig { get; set; }
    }

}
