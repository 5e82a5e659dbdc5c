/*
 * Aggregates object health: per-health groups, compliance results, a nullable version compliance
 * flag, uuids needing a format change, relayout bytes, dedup store health, stats and object-store
 * volume uuids.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanObjectOverallHealth : DynamicData
   {
      public VsanObjectHealth[] ObjectHealthDetail { get; set; } 

      public VsanStorageComplianceResult[] ObjectsComplianceDetail { get; set; } 

      public bool? ObjectVersionCompliance { get; set; } 

      public string[] ObjectFormatChangeRequiredUuids { get; set; } 

      /// <summary>
      /// A nullable long, so a missing value stays distinct from zero bytes.
      /// </summary>
      public long? ObjectsRelayoutBytes { get; set; } 

      public string GlobalDedupStoreHealth { get; set; } 

      public VsanHealthObjectStats ObjectStats { get; set; } 

      public string[] VsanObjectsForObjectStoreVolumes { get; set; } 

   }
}
