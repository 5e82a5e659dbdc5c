/*
 * Bundles a load test's task reference with one cluster-level result and an array of per-host
 * results. Task is a ManagedObjectReference, not a System.Threading.Tasks.Task.
 */
using System.Threading.Tasks;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanClusterVmdkLoadTestResult : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Task { get; set; }
      public VsanClusterProactiveTestResult ClusterResult { get; set; }
      public VsanHostVmdkLoadTestResult[] HostResults { get; set; }
   }
}
