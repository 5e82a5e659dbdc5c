/*
 * Holds cluster status and goal state strings, the names of untracked hosts, and one status result
 * per tracked host.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterHealthSystemStatusResult : DynamicData
   {
      public string Status { get; set; } 

      public string GoalState { get; set; } 

      public string[] UntrackedHosts { get; set; } 

      public VsanHostHealthSystemStatusResult[] TrackedHostsStatus { get; set; } 

   }
}
