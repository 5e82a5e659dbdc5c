/*
 * Pairs a host name with a string value for that host.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanClusterDataProtectionCfgSyncHostResult : DynamicData
    {
        public string Hostname { get; set; }
        public string Value { get; set; }
    }

}
