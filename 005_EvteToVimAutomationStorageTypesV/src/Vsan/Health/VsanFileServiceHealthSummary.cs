/*
 * Gathers one host's file service health: a nullable Enabled flag, an overall health string,
 * per-server and per-share summaries, and resource health for Fsvm, Vdfsd and the root file
 * system.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanFileServiceHealthSummary
   {
      bool? Enabled { get; }
      VsanFileServerHealthSummary[] FileServerHealth { get; }
      VsanFileServiceShareHealthSummary[] FileShareHealth { get; }
      VsanResourceHealth FsvmStatus { get; }
      VMHost Host { get; }
      string OverallHealth { get; }
      VsanFileServiceRootFsHealth RootFsStatus { get; }
      VsanResourceHealth VdfsdStatus { get; }
   }
}
