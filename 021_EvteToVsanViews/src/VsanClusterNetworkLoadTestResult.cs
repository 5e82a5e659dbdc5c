/*
 * Pairs one cluster-level proactive test result with an array of per-host network load results.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterNetworkLoadTestResult : DynamicData
   {
      public VsanClusterProactiveTestResult ClusterResult { get; set; } 

      public VsanNetworkLoadTestResult[] HostResults { get; set; } 

   }
}
