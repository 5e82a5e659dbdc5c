using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common {
   /// <summary>
   /// Utility class for working with ConfigurationScope enumeration flags 
   /// </summary>
   public static class SettingsScope {
      /// <summary>
      /// Check if a flag is set in the specified settings scope (given in the format of ConfigurationScope enumeration values)
      /// </summary>
      /// <param name="scopeFlags"></param>
      /// <param name="scope"></param>
      /// <returns></returns>
      public static bool IsFlagSpecified(ConfigurationScope? scopeFlags, ConfigurationScope scope) {
         // This is true only when every bit of scope is present in scopeFlags. A null scopeFlags
         // always gives false.
         return scopeFlags.HasValue && ((scope & scopeFlags) == scope);
      }
   }
}
