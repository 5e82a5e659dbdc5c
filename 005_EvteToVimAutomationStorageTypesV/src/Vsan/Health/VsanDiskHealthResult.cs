/*
 * Exposes read-only health data for one VsanDisk, covering capacity, components, congestion,
 * deduplication, metadata, operational state and encryption. Most members are nullable, so a
 * consumer has to handle an absent value separately from zero or false.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanDiskHealthResult
   {
      VsanDisk Disk { get; }
      decimal? CapacityGB { get; }
      string CapacityHealth { get; }
      string ComponentLimitHealth { get; }
      string CongestionArea { get; }
      string CongestionHealth { get; }
      int? CongestionValue { get; }
      VsanDedupScope? DedupScope { get; }
      string DedupUsageHealth { get; }
      int? DiskFormatVersion { get; }
      /// <summary>
      /// InCmmds and InVsi are plain bool, unlike the other flags, so they always carry a value.
      /// </summary>
      bool InCmmds { get; }
      bool InVsi { get; }
      bool? IsAllFlash { get; }
      long? MaxComponents { get; }
      string MetadataHealth { get; }
      string OperationalHealth { get; }
      string OperationalHealthDescription { get; }
      long? ReservedCapacityBytes { get; }
      long? UsedCapacityBytes { get; }
      long? NumUsedComponents { get; }
      string KekId { get; }
      long? DekGenerationId { get; }
      bool? EncryptedUnlocked { get; }
      bool? EncryptionEnabled { get; }
      /// <summary>
      /// The Obsolete attribute is created with false, so reading KmsCluster compiles with a
      /// warning, not an error; it has the same type as KeyProvider.
      /// </summary>
      [Obsolete("Use 'KeyProvider' instead.", false)]
      KeyProvider KmsCluster { get; }
      KeyProvider KeyProvider { get; }
      VsanEncryptionIssueType[] EncryptionIssue { get; }
   }
}
