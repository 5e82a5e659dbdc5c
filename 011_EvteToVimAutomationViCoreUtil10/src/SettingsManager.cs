/*
 * Static entry point for program settings that resolves each value through four layers. Getters
 * try the session store, then the user file, then the all-users file, and fall back to built-in
 * defaults when none has the setting. Setters write only to the session store. The two file stores
 * share a folder and file name and differ only by ConfigurationScope. Setting keys are the
 * SettingName member names as strings, so renaming a member changes the key looked up in every
 * store.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Settings;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class SettingsManager
   {
      /// <summary>
      /// Not cached; SessionSettingsStore.Settings is read on each access.
      /// </summary>
      public static SettingsStore SessionSettings
      {
         get { return SessionSettingsStore.Settings; }
      }

      public static SettingsStore DefaultSettings { get; private set; }

      public static FileSettingsStore UserSettings { get; private set; }

      public static FileSettingsStore AllUsersSettings { get; private set; }

      /// <summary>
      /// The defaults and both file stores are created once, before any setting is first read or
      /// written.
      /// </summary>
      static SettingsManager()
      {
         DefaultSettings = GetDefaultSettings();
         UserSettings = new FileSettingsStore(ConfigurationScope.User, "EvteTo\\PowerCLI\\", "PowerCLI_Settings.xml");
         AllUsersSettings = new FileSettingsStore(ConfigurationScope.AllUsers, "EvteTo\\PowerCLI\\", "PowerCLI_Settings.xml");
      }


      /// <summary>
      /// Built-in values used only when the session, user and all-users stores all lack a setting.
      /// </summary>
      private static SettingsStore GetDefaultSettings()
      {
         var settings = new SettingsStore();

         settings.AddSetting(SettingName.AllowMultipleServerConnections.ToString(), true);
         settings.AddSetting(SettingName.PromptForAllowingMultipleServerConnections.ToString(), true);
         settings.AddSetting(SettingName.WebRequestDefaultProxyPolicy.ToString(), ProxyPolicy.UseSystemProxy);
         settings.AddSetting(SettingName.DisplayObsoleteWarnings.ToString(), true);
         settings.AddSetting(SettingName.InvalidCertificateAction.ToString(), BadCertificateAction.Unset);
         // A default of 300 seconds becomes 300000 through WebOperationTimeoutMs.
         settings.AddSetting(SettingName.WebOperationTimeoutSeconds.ToString(), 300);
         // These two settings default to null; the cast gives the null a static type of string.
         settings.AddSetting(SettingName.VMConsoleWindowBrowser.ToString(), null as string);
         settings.AddSetting(SettingName.ParticipateInCEIP.ToString(), null as string);
         settings.AddSetting(SettingName.CEIPDataTransferProxyPolicy.ToString(), ProxyPolicy.UseSystemProxy);

         return settings;
      }

      /// <summary>
      /// Each member's ToString name is the key used in every store.
      /// </summary>
      public enum SettingName
      {
         AllowMultipleServerConnections,
         PromptForAllowingMultipleServerConnections,
         WebRequestDefaultProxyPolicy,
         DisplayObsoleteWarnings,
         InvalidCertificateAction,
         WebOperationTimeoutSeconds,
         VMConsoleWindowBrowser,
         ParticipateInCEIP,
         CEIPDataTransferProxyPolicy
      };
      public static bool AllowMultipleServerConnections
      {
         get { return GetEffectiveSetting<bool>(SettingName.AllowMultipleServerConnections.ToString()); }
         // Every setter writes only to the session store, which is checked first, so the new value
         // wins over the file stores and defaults from then on.
         set { SessionSettings.AddSetting(SettingName.AllowMultipleServerConnections.ToString(), value); }
      }

      public static bool PromptForAllowingMultipleServerConnections
      {
         get { return GetEffectiveSetting<bool>(SettingName.PromptForAllowingMultipleServerConnections.ToString()); }
         set { SessionSettings.AddSetting(SettingName.PromptForAllowingMultipleServerConnections.ToString(), value); }
      }

      public static ProxyPolicy WebRequestDefaultProxyPolicy
      {
         get { return GetEffectiveSetting<ProxyPolicy>(SettingName.WebRequestDefaultProxyPolicy.ToString()); }
         set { SessionSettings.AddSetting(SettingName.WebRequestDefaultProxyPolicy.ToString(), value); }
      }

      public static bool DisplayObsoleteWarnings
      {
         get { return GetEffectiveSetting<bool>(SettingName.DisplayObsoleteWarnings.ToString()); }
         set { SessionSettings.AddSetting(SettingName.DisplayObsoleteWarnings.ToString(), value); }
      }

      public static BadCertificateAction InvalidCertificateAction
      {
         get { return GetEffectiveSetting<BadCertificateAction>(SettingName.InvalidCertificateAction.ToString()); }
         set { SessionSettings.AddSetting(SettingName.InvalidCertificateAction.ToString(), value); }
      }

      public static int WebOperationTimeoutSeconds
      {
         // A stored zero, a negative value or a value that overflows is read back as -1.
         get {
            var value = GetEffectiveSetting<int>(SettingName.WebOperationTimeoutSeconds.ToString());
            if (IsInfiniteTimeout(value))
            {
               value = -1;
            }
            return value; 
         }
         set
         {
            // The same normalisation runs on write, so the session store never keeps zero or an
            // overflowing value.
            if (IsInfiniteTimeout(value))
            {
               value = -1;
            }
            SessionSettings.AddSetting(SettingName.WebOperationTimeoutSeconds.ToString(), value); }
      }

      public static string VMConsoleWindowBrowser
      {
         get { return GetEffectiveSetting<string>(SettingName.VMConsoleWindowBrowser.ToString()); }
         set { SessionSettings.AddSetting(SettingName.VMConsoleWindowBrowser.ToString(), value); }
      }

      public static bool? ParticipateInCEIP
      {
         get { return GetEffectiveSetting<bool?>(SettingName.ParticipateInCEIP.ToString()); }
         set { SessionSettings.AddSetting(SettingName.ParticipateInCEIP.ToString(), value); }
      }

      public static ProxyPolicy? CEIPDataTransferProxyPolicy
      {
         get { return GetEffectiveSetting<ProxyPolicy?>(SettingName.CEIPDataTransferProxyPolicy.ToString()); }
         set { SessionSettings.AddSetting(SettingName.CEIPDataTransferProxyPolicy.ToString(), value); }
      }


      /// <summary>
      /// result is passed by ref to each store in turn. The &amp;&amp; chain stops at the first
      /// GetSetting that returns true. The defaults are read only when all three stores report the
      /// setting missing.
      /// </summary>
      private static T GetEffectiveSetting<T>(string setting)
      {
         T result = default(T);
         if (!SessionSettings.GetSetting(setting, ref result) &&
            !UserSettings.GetSetting(setting, ref result) &&
            !AllUsersSettings.GetSetting(setting, ref result))
         {
            result = DefaultSettings.GetSetting<T>(setting);
         }
         return result;
      }

      public static int WebOperationTimeoutMs
      {
         get
         {
            // Positive seconds become milliseconds (for example, 300 gives 300000); -1 passes
            // through unchanged as the infinite value.
            int timeout = WebOperationTimeoutSeconds;
            if (timeout > 0)
            {
               timeout = timeout * 1000;
            }
            return timeout;
         }
      }



      private static bool IsInfiniteTimeout(int seconds)
      {
		  // Zero, negative values, and values for which seconds*1000 is not positive count as
		  // infinite. For example, 3000000 * 1000 = 3e9 exceeds the int range and, under unchecked
		  // arithmetic, wraps to a negative number, so the timeout becomes -1.
		  return seconds <= 0 || !(seconds * 1000 > 0);
      }

   }
}
