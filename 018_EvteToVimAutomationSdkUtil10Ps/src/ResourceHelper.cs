using System.Diagnostics;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps
{
   /// <summary>
   /// Provides access to the string resources of this assembly.
   /// </summary>
   public static class ResourceHelper
   {
      #region Properties

      /// <summary>
      /// Holds the instance of the resource service that is used to access
      /// the resources globally.
      /// </summary>
      private static ResourceService _resourceService = new ResourceService("EvteTo.VimAutomation.Sdk.Util10Ps.Resources.Strings", Assembly.GetExecutingAssembly());

      /// <summary>
      /// Single shared instance, created once per AppDomain by the static initializer, for the
      /// Strings resources of this assembly.
      /// </summary>
      public static ResourceService ResourceService
      {
         [DebuggerStepThrough]
         get { return _resourceService; }
      }

      #endregion
   }
}
