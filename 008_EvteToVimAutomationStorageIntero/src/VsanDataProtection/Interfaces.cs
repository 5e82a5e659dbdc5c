/*
 * Binds the restore point type, together with StorageObjectCoreInterop, to an interop interface.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.VsanDataProtection
{
   public interface VsanRestorePointInterop : StorageObjectCoreInterop, Types.V1.VsanDataProtection.VsanRestorePoint
   {
   }
}
