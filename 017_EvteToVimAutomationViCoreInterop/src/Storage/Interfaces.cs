/*
 * Interop faces for storage policies, which also carry encryption capability, and replication
 * groups.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Storage
{
   public interface StoragePolicyInterop : V1.VIObjectInterop, Types.V1.Storage.StoragePolicy, V1.Security.EncryptionCapabilityInterop
   {
   }

   public interface ReplicationGroupInterop : V1.VIObjectInterop, Types.V1.Storage.ReplicationGroup
   {
   }
}
