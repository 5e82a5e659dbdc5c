/*
 * Holds one shared ResourceService, created by the static initializer, which reads the Strings
 * resources embedded in this assembly.
 */
using System.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   internal static class ResourceHelper
   {
      public static ResourceService ResourceService
      {
         [DebuggerStepThrough]
         get
         {
            return _resourceService;
         }
      }

      private static ResourceService _resourceService = new ResourceService("EvteTo.VimAutomation.Sdk.Util10.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());
   }
}
