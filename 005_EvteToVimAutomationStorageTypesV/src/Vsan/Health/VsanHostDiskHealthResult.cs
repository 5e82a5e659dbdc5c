/*
 * Disk health for one host: a VsanDiskHealthResult per disk, the host's nullable dedup scope, an
 * overall health string and an Error string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostDiskHealthResult
   {
      VMHost Host { get; }
      VsanDiskHealthResult[] DiskHealth { get; }
      string Error { get; }
      VsanDedupScope? HostDedupScope { get; }
      string OverallHealth { get; }
   }

}
