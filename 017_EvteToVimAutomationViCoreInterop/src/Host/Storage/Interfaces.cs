/*
 * Interop faces for host storage: adapters, with iSCSI adapters as a kind of adapter, disks and
 * their partitions, and diagnostic partition and storage info faces.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage
{
   public interface HbaInterop : V1.VIObjectInterop
   {
   }

   public interface IScsiHbaInterop : HbaInterop
   {
   }

   public interface VMHostDiskInterop : V1.VIObjectInterop
   {
   }

   public interface VMHostDiskPartitionInterop : Types.V1.Host.Storage.VMHostDiskPartition
   {
   }

   public interface VMHostDiagnosticPartitionInterop
   {
   }

   public interface VMHostStorageInfoInterop
   {
   }
}
