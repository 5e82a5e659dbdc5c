/*
 * Dedup and compression metadata sizes, each null when not reported.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanSpaceEfficiencyMetadataSize : DynamicData
   {
      public long? DedupMetadataSize { get; set; }
      public long? CompressionMetadataSize { get; set; }
   }
}
