using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Vds.Impl
{
   /// <summary>
   /// Holds the single resource service for this assembly, built once from the generated strings
   /// resource base name.
   /// </summary>
   internal static class ResourceHelper
   {
      /// <summary>
      /// Resource string service. Used for localization of the module.
      /// </summary>
      public static ResourceService ResourceService => _resourceService;

      /// <summary>
      /// Uses the executing assembly so lookups resolve against this module's own resources, not
      /// the caller's.
      /// </summary>
      private static ResourceService _resourceService =
         new ResourceService(Resources.Strings.ResourceManager.BaseName, Assembly.GetExecutingAssembly());
   }
}
