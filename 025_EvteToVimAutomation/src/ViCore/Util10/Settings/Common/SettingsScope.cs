/*
 * Tests whether every bit of scope is set in a nullable flags value, where null counts as no flags
 * set.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common
{
   public static class SettingsScope
   {
      public static bool IsFlagSpecified(ConfigurationScope? scopeFlags, ConfigurationScope scope)
      {
         return scopeFlags != null && (scope & scopeFlags) == scope;
      }
   }
}
