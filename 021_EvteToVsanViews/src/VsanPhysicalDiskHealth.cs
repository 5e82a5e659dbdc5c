/*
 * Per-disk health record grouping identity (Name, Uuid, VsanDiskGroupUuid), the InCmmds and InVsi
 * flags, byte and component counters, one string per health aspect, encryption key identifiers,
 * and nested ScsiDisk and RebalanceResult objects. Only InCmmds and InVsi are non-nullable value
 * types; every other member starts null, so an unset field stays distinct from zero or false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPhysicalDiskHealth : DynamicData
   {
      public string Name { get; set; } 

      public string Uuid { get; set; } 

      /// <summary>
      /// Non-nullable, so a new instance reads false here and in InVsi.
      /// </summary>
      public bool InCmmds { get; set; } 

      public bool InVsi { get; set; } 

      public long? DedupScope { get; set; } 

      public int? FormatVersion { get; set; } 

      /// <summary>
      /// An int?, not a bool, so callers compare it to a number.
      /// </summary>
      public int? IsAllFlash { get; set; } 

      public int? CongestionValue { get; set; } 

      public string CongestionArea { get; set; } 

      public string CongestionHealth { get; set; } 

      public string MetadataHealth { get; set; } 

      public string OperationalHealthDescription { get; set; } 

      public string OperationalHealth { get; set; } 

      public string DedupUsageHealth { get; set; } 

      public string CapacityHealth { get; set; } 

      /// <summary>
      /// Held separately from the other health strings; nothing in this type derives it from them.
      /// </summary>
      public string SummaryHealth { get; set; } 

      public long? Capacity { get; set; } 

      public long? UsedCapacity { get; set; } 

      public long? ReservedCapacity { get; set; } 

      public long? TotalBytes { get; set; } 

      public long? FreeBytes { get; set; } 

      public long? HashedBytes { get; set; } 

      public long? DedupedBytes { get; set; } 

      public HostScsiDisk ScsiDisk { get; set; } 

      /// <summary>
      /// Used and max component counts are both long?, so a ratio needs both present; for example,
      /// 300 used of 750 max gives 40 percent.
      /// </summary>
      public long? UsedComponents { get; set; } 

      public long? MaxComponents { get; set; } 

      public string CompLimitHealth { get; set; } 

      public bool? EncryptionEnabled { get; set; } 

      public string KmsProviderId { get; set; } 

      public string KekId { get; set; } 

      public long? DekGenerationId { get; set; } 

      public bool? EncryptedUnlocked { get; set; } 

      public VsanDiskRebalanceResult RebalanceResult { get; set; } 

      public string DekId { get; set; } 

      public bool? KekVerifierHealth { get; set; } 

      public bool? DekVerifierHealth { get; set; } 

      public long? LogicalCapacity { get; set; } 

      public long? LogicalCapacityUsed { get; set; } 

      public string LogicalCapacityHealth { get; set; } 

      public string VsanDiskGroupUuid { get; set; } 

      public bool? DgLayoutIssue { get; set; } 

      public long? UsedMetadataComponents { get; set; } 

      public long? MaxMetadataComponents { get; set; } 

      public string PendingClusterDekId { get; set; } 

      public bool? DmekVerifierHealth { get; set; } 

   }
}
