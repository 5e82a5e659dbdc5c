/*
 * Tests whether every bit of one ConfigurationScope is present in an optional flags value; a null
 * flags value counts as not specified.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common
{
   public static class SettingsScope
   {
      public static bool IsFlagSpecified(ConfigurationScope? scopeFlags, ConfigurationScope scope)
      {
         if (scopeFlags.HasValue)
         {
            return (scope & scopeFlags) == scope;
         }
         return false;
      }
   }
}
