/*
 * Joins the key management server data type with storage object wrapper behavior.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Encryption
{
   public interface KeyManagementServerInterop : StorageObjectInterop, Types.V1.Encryption.KeyManagementServer
   {
   }
}
