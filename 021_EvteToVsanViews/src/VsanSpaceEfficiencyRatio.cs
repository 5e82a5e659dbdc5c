/*
 * Six separately stored nullable float ratios for overall, compression, dedup, dedup-enabled, thin
 * provision and snapshot saving; none is derived from the others here.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanSpaceEfficiencyRatio : DynamicData
   {
      public float? OverallRatio { get; set; } 

      public float? CompressionRatio { get; set; } 

      public float? DedupRatio { get; set; } 

      public float? DedupEnabledRatio { get; set; } 

      public float? ThinProvisionRatio { get; set; } 

      public float? SnapshotSavingRatio { get; set; } 

   }
}
