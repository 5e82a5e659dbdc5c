/*
 * Holds a single ResourceService, built once for this assembly's Strings resource base name, which
 * the storage error helpers pass along to look up message text by key.
 */
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Storage.Impl
{
   internal static class ResourceHelper
   {
      private static ResourceService _resourceService =
         new ResourceService(
            "EvteTo.VimAutomation.Storage.Impl.Resources.Strings",
            System.Reflection.Assembly.GetExecutingAssembly());

      public static ResourceService ResourceService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _resourceService;
         }
      }
   }
}
