/*
 * Interop faces for content libraries and their items; local and subscribed libraries extend the
 * library face, so each also carries object interop and the public library type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary
{
   public interface ContentLibraryInterop : V1.VIObjectInterop, Types.V1.ContentLibrary.ContentLibrary
   {
   }

   public interface ContentLibraryItemInterop : V1.VIObjectInterop, Types.V1.ContentLibrary.ContentLibraryItem
   {
   }

   public interface LocalContentLibraryInterop : ContentLibraryInterop, Types.V1.ContentLibrary.LocalContentLibrary
   {
   }

   public interface SubscribedContentLibraryInterop : ContentLibraryInterop, Types.V1.ContentLibrary.SubscribedContentLibrary
   {
   }
}
