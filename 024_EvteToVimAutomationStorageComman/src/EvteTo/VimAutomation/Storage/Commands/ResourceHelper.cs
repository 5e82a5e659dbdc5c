/*
 * Holds one ResourceService for the Strings resources embedded in this assembly, built once by the
 * static field initializer.
 */
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Storage.Commands
{
   internal static class ResourceHelper
   {
      private static ResourceService _resourceService
      = new ResourceService("EvteTo.VimAutomation.Storage.Commands.Resources.Strings",
                              Assembly.GetExecutingAssembly());

      public static ResourceService ResourceService => _resourceService;
   }
}
