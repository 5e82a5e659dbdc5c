/*
 * Joins the VAIO filter data type with storage object wrapper behavior.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.IoFilter
{
   public interface VAIOFilterInterop : StorageObjectInterop, Types.V1.IoFilter.VAIOFilter
   {
   }
}
