/*
 * Wraps each vSAN health result type in an Interop interface of the same name. None adds members
 * and none extends StorageObjectInterop, so these wrappers stay outside the VIObject hierarchy.
 * Many results come as a pair of a plain form and a Host-prefixed form, such as
 * VsanClomdLivenessResultInterop and VsanHostClomdLivenessResultInterop. The two interfaces in
 * each pair are unrelated types, so one cannot be passed where the other is expected.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health
{
   public interface VsanAdvancedConfigInSyncResultInterop : Types.V1.Vsan.Health.VsanAdvancedConfigInSyncResult
   {
   }

   /// <summary>
   /// Its Host-prefixed counterpart, VsanHostClomdLivenessResultInterop, appears further down with
   /// no inheritance link to this interface.
   /// </summary>
   public interface VsanClomdLivenessResultInterop : Types.V1.Vsan.Health.VsanClomdLivenessResult
   {
   }

   /// <summary>
   /// Encryption health appears here as separate wrappers for the cluster, host, key management
   /// server, key provider and KMS cluster, and none of them derives from another.
   /// </summary>
   public interface VsanClusterEncryptionHealthInterop : Types.V1.Vsan.Health.VsanClusterEncryptionHealth
   {
   }

   /// <summary>
   /// File service health is split across a cluster summary plus separate service, server and share
   /// summaries and a root filesystem wrapper, all declared as unrelated interfaces.
   /// </summary>
   public interface VsanClusterFileServiceHealthSummaryInterop : Types.V1.Vsan.Health.VsanClusterFileServiceHealthSummary
   {
   }

   public interface VsanClusterHealthTestResultInterop : Types.V1.Vsan.Health.VsanClusterHealthTestResult
   {
   }

   public interface VsanClusterNetworkPartitionInterop : Types.V1.Vsan.Health.VsanClusterNetworkPartition
   {
   }

   public interface VsanDiskBalanceResultInterop : Types.V1.Vsan.Health.VsanDiskBalanceResult
   {
   }

   /// <summary>
   /// This is paired with VsanHostDiskHealthResultInterop, so code accepting both must check for
   /// each type separately.
   /// </summary>
   public interface VsanDiskHealthResultInterop : Types.V1.Vsan.Health.VsanDiskHealthResult
   {
   }

   public interface VsanFileServerHealthSummaryInterop : Types.V1.Vsan.Health.VsanFileServerHealthSummary
   {
   }

   public interface VsanFileServiceHealthSummaryInterop : Types.V1.Vsan.Health.VsanFileServiceHealthSummary
   {
   }

   public interface VsanFileServiceRootFsHealthInterop : Types.V1.Vsan.Health.VsanFileServiceRootFsHealth
   {
   }

   public interface VsanFileServiceShareHealthSummaryInterop : Types.V1.Vsan.Health.VsanFileServiceShareHealthSummary
   {
   }

   public interface VsanHclResultInterop : Types.V1.Vsan.Health.VsanHclResult
   {
   }

   public interface VsanHealthSystemStatusResultInterop : Types.V1.Vsan.Health.VsanHealthSystemStatusResult
   {
   }

   public interface VsanHealthSystemVersionResultInterop : Types.V1.Vsan.Health.VsanHealthSystemVersionResult
   {
   }

   public interface VsanHostAdvancedConfigResultInterop : Types.V1.Vsan.Health.VsanHostAdvancedConfigResult
   {
   }

   public interface VsanHostClomdLivenessResultInterop : Types.V1.Vsan.Health.VsanHostClomdLivenessResult
   {
   }

   public interface VsanHostDiskHealthResultInterop : Types.V1.Vsan.Health.VsanHostDiskHealthResult
   {
   }

   public interface VsanHostEncryptionHealthInterop : Types.V1.Vsan.Health.VsanHostEncryptionHealth
   {
   }

   /// <summary>
   /// Unlike the liveness, disk, HCL, limit and network results, this one has no counterpart
   /// without the Host prefix.
   /// </summary>
   public interface VsanHostFailureSimulationLimitResultInterop : Types.V1.Vsan.Health.VsanHostFailureSimulationLimitResult
   {
   }

   public interface VsanHostHclResultInterop : Types.V1.Vsan.Health.VsanHostHclResult
   {
   }

   public interface VsanHostHealthSystemStatusResultInterop : Types.V1.Vsan.Health.VsanHostHealthSystemStatusResult
   {
   }

   public interface VsanHostHealthSystemVersionResultInterop : Types.V1.Vsan.Health.VsanHostHealthSystemVersionResult
   {
   }

   public interface VsanHostLimitHealthResultInterop : Types.V1.Vsan.Health.VsanHostLimitHealthResult
   {
   }

   public interface VsanHostNetworkHealthResultInterop : Types.V1.Vsan.Health.VsanHostNetworkHealthResult
   {
   }

   /// <summary>
   /// This one also has no counterpart without the Host prefix; the nearest plain network wrapper,
   /// VsanNetworkHealthResultInterop, is a separate type.
   /// </summary>
   public interface VsanHostNetworkPeerHealthResultInterop : Types.V1.Vsan.Health.VsanHostNetworkPeerHealthResult
   {
   }

   public interface VsanKeyManagementServerHealthInterop : Types.V1.Vsan.Health.VsanKeyManagementServerHealth
   {
   }

   public interface VsanKeyProviderHealthInterop : Types.V1.Vsan.Health.VsanKeyProviderHealth
   {
   }

   public interface VsanKmsClusterHealthInterop : Types.V1.Vsan.Health.VsanKmsClusterHealth
   {
   }

   public interface VsanLimitHealthResultInterop : Types.V1.Vsan.Health.VsanLimitHealthResult
   {
   }

   public interface VsanNetworkHealthResultInterop : Types.V1.Vsan.Health.VsanNetworkHealthResult
   {
   }

   public interface VsanResourceHealthInterop : Types.V1.Vsan.Health.VsanResourceHealth
   {
   }
}
