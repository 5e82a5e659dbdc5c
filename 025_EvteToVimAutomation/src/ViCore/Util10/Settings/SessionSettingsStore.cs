/*
 * An obsolete static accessor that forwards each read to SettingsManager.SessionSettings and holds
 * no store of its own.
 */
using System;
using EvteTo.VimAutomation.ViCore.Util10.Settings;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   [Obsolete("Use SettingsManager.SessionSettings instead.")]
   public static class SessionSettingsStore
   {
      public static SettingsStore Settings
      {
         get
         {
            return SettingsManager.SessionSettings;
         }
      }
   }
}
