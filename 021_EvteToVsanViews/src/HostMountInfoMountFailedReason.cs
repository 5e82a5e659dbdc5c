/*
 * Lists the reasons a host mount can fail.
 */
namespace EvteTo.Vsan.Views
{
   //// HostMountInfoMountFailedReason enum
   // Code generator version: 0

   public enum HostMountInfoMountFailedReason
   {
      /// <summary>
      /// CONNECT_FAILURE is 0 and OTHERS is 8.
      /// </summary>
      CONNECT_FAILURE, MOUNT_NOT_SUPPORTED, NFS_NOT_SUPPORTED, MOUNT_DENIED, MOUNT_NOT_DIR, VOLUME_LIMIT_EXCEEDED, CONN_LIMIT_EXCEEDED, MOUNT_EXISTS, OTHERS,
}
}
