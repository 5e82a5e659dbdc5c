/*
 * Wraps the replication data types. The fault domain, point-in-time replica and replication group
 * wrappers extend StorageObjectInterop, but the replication pair wrapper does not.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication
{
   public interface SpbmFaultDomainInterop : StorageObjectInterop, Types.V1.Spbm.Replication.SpbmFaultDomain
   {
   }

   public interface SpbmPointInTimeReplicaInterop : StorageObjectInterop, Types.V1.Spbm.Replication.SpbmPointInTimeReplica
   {
   }

   public interface SpbmReplicationGroupInterop : StorageObjectInterop, Types.V1.Spbm.Replication.SpbmReplicationGroup
   {
   }

   public interface SpbmReplicationPairInterop : Types.V1.Spbm.Replication.SpbmReplicationPair
   {
   }
}
