/*
 * Exposes named settings as static typed properties backed by four stores. The static constructor
 * builds the built-in defaults and loads the per-user and all-users files once, on first use of
 * the class. Each getter looks a name up in the session store, then the user file, then the
 * all-users file, and finally the defaults. Each setter writes only to the session store, so
 * changes last for the process and are not saved to either file here.
 */
using EvteTo.VimAutomation.Common.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Settings;
using EvteTo.VimAutomation.ViCore.Util10.Settings.Common;

namespace EvteTo.VimAutomation.ViCore.Util10 {
   public class SettingsManager {
      public static SettingsStore SessionSettings {
         get {
            return SessionSettingsStore.Settings;
         }
      }

      public static SettingsStore DefaultSettings {
         get;
         private set;
      }

      public static FileSettingsStore UserSettings {
         get;
         private set;
      }

      public static FileSettingsStore AllUsersSettings {
         get;
         private set;
      }

      /// <summary>
      /// Defaults are keyed by these member names, while the properties below use their own string
      /// constants, so each pair must spell the same name or the default will not be found.
      /// </summary>
      public enum SettingName {
         AllowMultipleServerConnections,
         PromptForAllowingMultipleServerConnections,
         WebRequestDefaultProxyPolicy,
         DisplayObsoleteWarnings,
         InvalidCertificateAction,
         WebOperationTimeoutSeconds,
         VMConsoleWindowBrowser,
         ParticipateInCEIP,
         CEIPDataTransferProxyPolicy
      }

      static SettingsManager() {
         DefaultSettings = GetDefaultSettings();
         // Constructing the file stores reads both files now; a load failure leaves that store
         // empty rather than throwing.
         UserSettings = new FileSettingsStore(ConfigurationScope.User, FileSettingsStore.DEFAULT_DIRECTORY, FileSettingsStore.DEFAULT_SETTINGS_FILENAME);
         AllUsersSettings = new FileSettingsStore(ConfigurationScope.AllUsers, FileSettingsStore.DEFAULT_DIRECTORY, FileSettingsStore.DEFAULT_SETTINGS_FILENAME);
      }

      /// <summary>
      /// Values are stored as their ToString text, for example true as "True", 300 as "300" and
      /// enum members by name, which is the form Serializer.StringToObject parses back.
      /// </summary>
      private static SettingsStore GetDefaultSettings() {
         var defaults = new SettingsStore();
         defaults.AddSetting(SettingName.AllowMultipleServerConnections.ToString(), true);
         defaults.AddSetting(SettingName.PromptForAllowingMultipleServerConnections.ToString(), true);
         defaults.AddSetting(SettingName.WebRequestDefaultProxyPolicy.ToString(), ProxyPolicy.UseSystemProxy);
         defaults.AddSetting(SettingName.DisplayObsoleteWarnings.ToString(), true);
         defaults.AddSetting(SettingName.InvalidCertificateAction.ToString(), BadCertificateAction.Unset);
         defaults.AddSetting(SettingName.WebOperationTimeoutSeconds.ToString(), 300);
         // A null literal binds to the string overload and stores null, which reads as absent, so
         // when no other store sets it this setting resolves to null.
         defaults.AddSetting(SettingName.VMConsoleWindowBrowser.ToString(), null);
         defaults.AddSetting(SettingName.ParticipateInCEIP.ToString(), null);
         defaults.AddSetting(SettingName.CEIPDataTransferProxyPolicy.ToString(), ProxyPolicy.UseSystemProxy);

         return defaults;
      }

      #region Predefined settings
      private const string ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME = "AllowMultipleServerConnections";
      public static bool AllowMultipleServerConnections {
         get {
            return GetEffectiveSetting<bool>(ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME, value);
         }
      }

      private const string PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME = "PromptForAllowingMultipleServerConnections";
      public static bool PromptForAllowingMultipleServerConnections {
         get {
            return GetEffectiveSetting<bool>(PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME, value);
         }
      }

      private const string WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME = "WebRequestDefaultProxyPolicy";
      public static ProxyPolicy WebRequestDefaultProxyPolicy {
         get {
            return GetEffectiveSetting<ProxyPolicy>(WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME, value);
         }
      }

      private const string DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME = "DisplayObsoleteWarnings";
      public static bool DisplayObsoleteWarnings {
         get {
            return GetEffectiveSetting<bool>(DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME, value);
         }
      }

      private const string INVALID_CERTIFICATE_ACTION_SETTING_NAME = "InvalidCertificateAction";
      public static BadCertificateAction InvalidCertificateAction {
         get {
            return GetEffectiveSetting<BadCertificateAction>(INVALID_CERTIFICATE_ACTION_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(INVALID_CERTIFICATE_ACTION_SETTING_NAME, value);
         }
      }

      private const string WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME = "WebOperationTimeoutSeconds";
      public static int WebOperationTimeoutSeconds {
         get {
            var timeout = GetEffectiveSetting<int>(WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME);
            // Any non-positive value read from a store, including one from a file, is reported as
            // -1.
            if (IsInfiniteTimeout(timeout)) {
               timeout = -1;
            }
            return timeout;
         }

         set {
            // Stored as -1 when the value counts as infinite, so both this getter and
            // WebOperationTimeoutMs see a single sentinel.
            if (IsInfiniteTimeout(value)) {
               value = -1;
            }
            SessionSettings.AddSetting(WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME, value);
         }
      }

      private const string VM_CONSOLE_WINDOW_BROWSER_SETTING_NAME = "VMConsoleWindowBrowser";
      public static string VMConsoleWindowBrowser {
         get {
            return GetEffectiveSetting<string>(VM_CONSOLE_WINDOW_BROWSER_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(VM_CONSOLE_WINDOW_BROWSER_SETTING_NAME, value);
         }
      }

      private const string PARTICIPATE_IN_CEIP_SETTING_NAME = "ParticipateInCEIP";
      public static bool? ParticipateInCEIP {
         get {
            // Nullable types are parsed through their underlying type, so stored "True" returns
            // true, and absence everywhere returns null because the default is null.
            return GetEffectiveSetting<bool?>(PARTICIPATE_IN_CEIP_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(PARTICIPATE_IN_CEIP_SETTING_NAME, value);
         }
      }

      private const string CEIP_PROXY_POLICY_SETTING_NAME = "CEIPDataTransferProxyPolicy";
      public static ProxyPolicy? CEIPDataTransferProxyPolicy {
         get {
            return GetEffectiveSetting<ProxyPolicy?>(CEIP_PROXY_POLICY_SETTING_NAME);
         }

         set {
            SessionSettings.AddSetting(CEIP_PROXY_POLICY_SETTING_NAME, value);
         }
      }

      
      #endregion

      #region  Helper methods
      /// <summary>
      /// The || chain stops at the first store holding non-empty text, so a session value hides
      /// file values. A stored value that fails to parse still stops the chain and yields
      /// default(T). Only when no store hits are the defaults consulted, and a name absent there
      /// too yields default(T).
      /// </summary>
      private static T GetEffectiveSetting<T>(string setting) {
         var result = default(T);
         if (!(SessionSettings.GetSetting(setting, ref result) ||
             UserSettings.GetSetting(setting, ref result) ||
             AllUsersSettings.GetSetting(setting, ref result))) {
            result = DefaultSettings.GetSetting<T>(setting);
         }

         return result;
      }

      public static int WebOperationTimeoutMs {
         get {
            int timeoutMs = WebOperationTimeoutSeconds;
            // -1 stays -1 rather than becoming -1000, while a finite value such as 300 becomes
            // 300000.
            if (timeoutMs > 0) {
               timeoutMs *= 1000;
            }

            return timeoutMs;
         }
      }

      private static bool IsInfiniteTimeout(int seconds) {
         // Non-positive seconds mean infinite, as does a count whose millisecond product wraps to
         // non-positive in unchecked arithmetic; for example, 2147484 s gives 2147484000, beyond
         // int.MaxValue, which wraps negative.
         return seconds <= 0 || (seconds * 1000 <= 0);
      }
      #endregion
   }
}
