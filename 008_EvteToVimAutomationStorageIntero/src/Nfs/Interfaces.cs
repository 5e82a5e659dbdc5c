/*
 * Joins the NFS user data type with SDK versioned object behavior.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Nfs
{
   public interface NfsUserInterop : Sdk.Interop.VersionedObjectInterop, Types.V1.Nfs.NfsUser
   {
   }
}
