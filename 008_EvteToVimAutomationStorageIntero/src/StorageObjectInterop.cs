/*
 * Root storage wrapper combining core storage, ViCore VIObject and StorageObject contracts.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1
{
   public interface StorageObjectInterop : StorageObjectCoreInterop, ViCore.Interop.V1.VIObjectInterop, Types.V1.StorageObject
   {
   }
}
