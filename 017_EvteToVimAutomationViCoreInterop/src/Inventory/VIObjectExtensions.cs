using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
   public static class VIObjectExtensions
   {
      /// <summary>
      /// The server's reference of an object, read from its Id ("Type-value").
      /// </summary>
      public static ManagedObjectReference RetrieveVimMoRef(this VIObjectCore obj)
      {
         return new ManagedObjectReference(obj.Id);
      }
   }
}
