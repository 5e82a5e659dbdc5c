/*
 * Wraps the vSAN file service data types. The domain, file share and snapshot wrappers extend
 * StorageObjectInterop, while the IP config, OVF info and network permission wrappers stay plain.
 * CnsService takes VsanFileShare and VsanFileShareNetworkPermission when it creates file-share
 * volumes.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService
{
   public interface VsanFileServerIPConfigInterop : Types.V1.Vsan.FileService.VsanFileServerIPConfig
   {
   }

   public interface VsanFileServiceDomainInterop : StorageObjectInterop, Types.V1.Vsan.FileService.VsanFileServiceDomain
   {
   }

   public interface VsanFileServiceOvfInfoInterop : Types.V1.Vsan.FileService.VsanFileServiceOvfInfo
   {
   }

   public interface VsanFileShareInterop : StorageObjectInterop, Types.V1.Vsan.FileService.VsanFileShare
   {
   }

   public interface VsanFileShareNetworkPermissionInterop : Types.V1.Vsan.FileService.VsanFileShareNetworkPermission
   {
   }

   public interface VsanFileShareSnapshotInterop : StorageObjectInterop, Types.V1.Vsan.FileService.VsanFileShareSnapshot
   {
   }
}
