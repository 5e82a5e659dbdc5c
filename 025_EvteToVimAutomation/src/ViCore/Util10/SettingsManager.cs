/*
 * Resolves each setting through four layered stores: an in-memory session store, a per-user XML
 * file, an all-users XML file, and a hard-coded default store. The static constructor builds all
 * four once, and each FileSettingsStore reads its file as it is constructed. Every typed property
 * getter goes through GetEffectiveSetting, which returns the value from the first store that holds
 * the setting. Property setters write only to the session store; the file stores change on disk
 * only when Save is called on them, which serializes their contents back to XML under a lock.
 */
using System;
using System.Diagnostics;
using System.IO;

using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Util10.Settings;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class SettingsManager
   {
      /// <summary>
      /// Each member name matches its string constant below, which is required: defaults are keyed
      /// by the enum names and the properties by the constants, so a renamed member would leave the
      /// property reading no default.
      /// </summary>
      public enum SettingName
      {
         AllowMultipleServerConnections,
         PromptForAllowingMultipleServerConnections,
         WebRequestDefaultProxyPolicy,
         DisplayObsoleteWarnings,
         InvalidCertificateAction,
         WebOperationTimeoutSeconds,
         /// <summary>
         /// Marked obsolete with error set to false, so using it only warns; GetDefaultSettings
         /// registers no default for it.
         /// </summary>
         [Obsolete("The value VMConsoleWindowBrowser of SettingName is deprecated and is ignored.", false)]
         VMConsoleWindowBrowser,
         ParticipateInCEIP,
         CEIPDataTransferProxyPolicy,
         PythonPath,
      }
      private const string ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME = "AllowMultipleServerConnections";
      private const string PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME = "PromptForAllowingMultipleServerConnections";
      private const string WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME = "WebRequestDefaultProxyPolicy";
      private const string DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME = "DisplayObsoleteWarnings";
      private const string INVALID_CERTIFICATE_ACTION_SETTING_NAME = "InvalidCertificateAction";
      private const string WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME = "WebOperationTimeoutSeconds";
      private const string VM_CONSOLE_WINDOW_BROWSER_SETTING_NAME = "VMConsoleWindowBrowser";
      private const string PARTICIPATE_IN_CEIP_SETTING_NAME = "ParticipateInCEIP";
      private const string CEIP_PROXY_POLICY_SETTING_NAME = "CEIPDataTransferProxyPolicy";
      private const string PYTHON_PATH_SETTING_NAME = "PythonPath";
      /// <summary>
      /// Used when no store gives ParticipateInCEIP a value, so an undecided setting counts as not
      /// participating.
      /// </summary>
      private const bool DEFAULT_CEIP_SETTING_VALUE = false;

      /// <summary>
      /// The in-memory store filled by the property setters; GetEffectiveSetting checks it first,
      /// so its values shadow both file stores and the defaults.
      /// </summary>
      public static SettingsStore SessionSettings { get; private set; }
      public static SettingsStore DefaultSettings { get; private set; }
      public static FileSettingsStore UserSettings { get; private set; }
      public static FileSettingsStore AllUsersSettings { get; private set; }

      [Obsolete("Use CoreServiceFactory.CoreService.Environment.Folder instead.")]
      public static string GetUserSettingsLocation(OSPlatformID? targetPlatform = null)
      {
         // A null targetPlatform falls back to the running platform.
         switch (targetPlatform ?? EnvironmentInfo.OSPlatformID)
         {
            case OSPlatformID.Windows:
               return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            case OSPlatformID.Linux:
               // If HOME is unset, GetEnvironmentVariable returns null and Path.Combine throws
               // ArgumentNullException; raised from the static constructor, that surfaces as a
               // TypeInitializationException.
               return Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local/share/");
            case OSPlatformID.OSX:
               return Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Library/Preferences/");
            default:
               throw new PlatformNotSupportedException(String.Format("The OS '{0}' is not supported.", EnvironmentInfo.OSDescription));
         }
      }

      [Obsolete("Use CoreServiceFactory.CoreService.Environment.Folder instead.")]
      public static string GetAllUserSettingsLocation(OSPlatformID? targetPlatform = null)
      {
         switch (targetPlatform ?? EnvironmentInfo.OSPlatformID)
         {
            case OSPlatformID.Windows:
               return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            case OSPlatformID.Linux:
               return "/var/opt/";
            case OSPlatformID.OSX:
               return "/Library/Preferences/";
            default:
               throw new PlatformNotSupportedException(String.Format("The OS '{0}' is not supported.", EnvironmentInfo.OSDescription));
         }
      }

      /// <summary>
      /// Runs once before the first member access; the defaults and session store come first, and
      /// both file stores then read their files immediately. A PlatformNotSupportedException from
      /// the location lookups leaves the whole type unusable.
      /// </summary>
      static SettingsManager()
      {
         DefaultSettings = GetDefaultSettings();
         SessionSettings = new SettingsStore();
         // On Linux this resolves to $HOME/.local/share/EvteTo/PowerCLI/PowerCLI_Settings.xml.
         UserSettings = new FileSettingsStore(Path.Combine(GetUserSettingsLocation(), FileSettingsStore.DEFAULT_DIRECTORY, FileSettingsStore.DEFAULT_SETTINGS_FILENAME));
         // On Linux this resolves to /var/opt/EvteTo/PowerCLI/PowerCLI_Settings.xml.
         AllUsersSettings = new FileSettingsStore(Path.Combine(GetAllUserSettingsLocation(), FileSettingsStore.DEFAULT_DIRECTORY, FileSettingsStore.DEFAULT_SETTINGS_FILENAME));
      }

      /// <summary>
      /// Keys come from enum ToString, so each key is the member name, such as
      /// "WebOperationTimeoutSeconds".
      /// </summary>
      private static SettingsStore GetDefaultSettings()
      {
         var defSettings = new SettingsStore();
         defSettings.AddSetting(SettingName.AllowMultipleServerConnections.ToString(), true);
         defSettings.AddSetting(SettingName.PromptForAllowingMultipleServerConnections.ToString(), true);
         defSettings.AddSetting(SettingName.WebRequestDefaultProxyPolicy.ToString(), ProxyPolicy.NoProxy);
         defSettings.AddSetting(SettingName.DisplayObsoleteWarnings.ToString(), true);
         defSettings.AddSetting(SettingName.InvalidCertificateAction.ToString(), BadCertificateAction.Fail);
         // 300 seconds is five minutes, which WebOperationTimeoutMs reports as 300000.
         defSettings.AddSetting(SettingName.WebOperationTimeoutSeconds.ToString(), 300);
         // Null stands for "not chosen yet"; ActualParticipateInCEIP turns it into false.
         defSettings.AddSetting(SettingName.ParticipateInCEIP.ToString(), (string)null);
         defSettings.AddSetting(SettingName.CEIPDataTransferProxyPolicy.ToString(), ProxyPolicy.NoProxy);
         defSettings.AddSetting(SettingName.PythonPath.ToString(), (string)null);
         return defSettings;
      }

      public static bool AllowMultipleServerConnections
      {
         get
         {
            return GetEffectiveSetting<bool>(ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME);
         }
         set
         {
            // Writes only to the session store, so the value lasts for this process and overrides
            // any file value from then on.
            SessionSettings.AddSetting(ALLOW_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME, value);
         }
      }

      public static bool PromptForAllowingMultipleServerConnections
      {
         get
         {
            return GetEffectiveSetting<bool>(PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(PROMPT_FOR_ALLOWING_MULTIPLE_SERVER_CONNECTIONS_SETTING_NAME, value);
         }
      }

      public static ProxyPolicy WebRequestDefaultProxyPolicy
      {
         get
         {
            return GetEffectiveSetting<ProxyPolicy>(WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(WEB_REQUEST_DEFAULT_PROXY_POLICY_SETTING_NAME, value);
         }
      }

      public static bool DisplayObsoleteWarnings
      {
         get
         {
            return GetEffectiveSetting<bool>(DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(DISPLAY_OBSOLETE_WARNINGS_SETTING_NAME, value);
         }
      }

      public static BadCertificateAction InvalidCertificateAction
      {
         get
         {
            return GetEffectiveSetting<BadCertificateAction>(INVALID_CERTIFICATE_ACTION_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(INVALID_CERTIFICATE_ACTION_SETTING_NAME, value);
         }
      }

      public static int WebOperationTimeoutSeconds
      {
         get
         {
            // A stored non-positive value, or one whose millisecond form is not positive, becomes
            // -1. For example, 0 or -5 gives -1, and with unchecked arithmetic 3000000 seconds
            // overflows to a negative millisecond count and also gives -1.
            var timeout = GetEffectiveSetting<int>(WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME);
            if (IsInfiniteTimeout(timeout))
            {
               timeout = -1;
            }
            return timeout;
         }
         set
         {
            // The value is normalised before storing, so the session store holds -1 rather than 0
            // or other non-positive numbers.
            if (IsInfiniteTimeout(value))
            {
               value = -1;
            }
            SessionSettings.AddSetting(WEB_OPERATION_TIMEOUT_SECONDS_SETTING_NAME, value);
         }
      }

      [Obsolete("The VMConsoleWindowBrowser property of SettingsManager is deprecated and is ignored.", false)]
      public static string VMConsoleWindowBrowser
      {
         get
         {
            // The getter always returns null and the setter discards its value, so nothing reaches
            // any store.
            return null;
         }
         set
         {
         }
      }

      public static bool? ParticipateInCEIP
      {
         get
         {
            return GetEffectiveSetting<bool?>(PARTICIPATE_IN_CEIP_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(PARTICIPATE_IN_CEIP_SETTING_NAME, value);
         }
      }

      public static bool ActualParticipateInCEIP
      {
         get
         {
            // Collapses the three-state value: null from every store gives
            // DEFAULT_CEIP_SETTING_VALUE, which is false.
            return ParticipateInCEIP ?? DEFAULT_CEIP_SETTING_VALUE;
         }
      }

      public static ProxyPolicy? CEIPDataTransferProxyPolicy
      {
         get
         {
            return GetEffectiveSetting<ProxyPolicy?>(CEIP_PROXY_POLICY_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(CEIP_PROXY_POLICY_SETTING_NAME, value);
         }
      }


      public static string PythonPath
      {
         get
         {
            return GetEffectiveSetting<string>(PYTHON_PATH_SETTING_NAME);
         }
         set
         {
            SessionSettings.AddSetting(PYTHON_PATH_SETTING_NAME, value);
         }
      }

      /// <summary>
      /// Short-circuit evaluation stops at the first store whose GetSetting returns true, and that
      /// store has already written result through the ref. Only if all three report a miss is the
      /// default store read. For example, if the user file holds WebOperationTimeoutSeconds 600 and
      /// nothing is set for the session, the result is 600; after the setter stores 100, it is 100.
      /// </summary>
      private static T GetEffectiveSetting<T>(string setting)
      {
         // Gives the ref parameter a definite starting value before the stores are queried.
         T result = default(T);
         if (!(SessionSettings.GetSetting(setting, ref result) ||
               UserSettings.GetSetting(setting, ref result) ||
               AllUsersSettings.GetSetting(setting, ref result)))
         {
            result = DefaultSettings.GetSetting<T>(setting);
         }

         return result;
      }

      public static int WebOperationTimeoutMs
      {
         get
         {
            // Reads through the property, so the value is already normalised; 300 becomes 300000,
            // while -1 is left unmultiplied, so -1 means infinite in both units.
            var timeout = WebOperationTimeoutSeconds;
            if (timeout > 0)
            {
               timeout = timeout * 1000;
            }
            return timeout;
         }
      }

      private static bool IsInfiniteTimeout(int seconds)
      {
         // The second test catches values that overflow when converted to milliseconds. For
         // example, with unchecked arithmetic 3000000 times 1000 wraps negative, while 300 gives
         // 300000 and passes.
         return seconds <= 0 || seconds * 1000 <= 0;
      }
   }

   namespace Settings
   {
      /// <summary>
      /// Holds a SettingsStore loaded from one XML file; the reads and writes below act only on
      /// that in-memory copy, and only Save touches the disk again.
      /// </summary>
      public class FileSettingsStore : PowerCLISettings
      {
         internal const string DEFAULT_SETTINGS_FILENAME = "PowerCLI_Settings.xml";
         /// <summary>
         /// Combined with the platform's separator, so it is EvteTo\PowerCLI on Windows and
         /// EvteTo/PowerCLI elsewhere.
         /// </summary>
         internal static readonly string DEFAULT_DIRECTORY = Path.Combine("EvteTo", "PowerCLI");

         private readonly string _settingsFile;

         public SettingsStore Settings { get; private set; }

         /// <summary>
         /// Serialises the initial load and Save against each other; AddSetting and GetSetting do
         /// not take it.
         /// </summary>
         private readonly object _lockObject = new object();

         /// <summary>
         /// Constructor
         /// </summary>
         /// <param name="settingsFile">The settings file</param>
         public FileSettingsStore(string settingsFile)
         {
            _settingsFile = settingsFile;
            lock(_lockObject)
            {
               this.Settings = LoadSettings();
            }
         }

         /// <summary>
         /// Count of all the registered settings
         /// </summary>
         public int Count
         {
            get
            {
               return this.Settings.Count;
            }
         }

         /// <see cref="PowerCLISettings.AddSetting{T}"/>
         public void AddSetting<T>(string name, T value)
         {
            // Changes only the in-memory store; the file keeps its old contents until Save runs.
            this.Settings.AddSetting(name, value);
         }

         /// <see cref="PowerCLISettings.GetSetting{T}"/>
         public T GetSetting<T>(string name)
         {
            return this.Settings.GetSetting<T>(name);
         }

         /// <see cref="PowerCLISettings.GetSetting"/>
         public bool GetSetting<T>(string name, ref T setting)
         {
            return this.Settings.GetSetting(name, ref setting);
         }

         public void Save()
         {
            lock(_lockObject)
            {
               if(this.Settings != null)
               {
                  // Serialising before any disk access means a serialization failure leaves the
                  // file untouched.
                  var xml = Common.Serializer.ObjectToString(this.Settings);
                  var settingsFileDir = Path.GetDirectoryName(_settingsFile);

                  try
                  {
                     // Only UnauthorizedAccessException is translated, into the module's own
                     // exception carrying the directory path; other I/O errors propagate
                     // unchanged.
                     if (!Directory.Exists(settingsFileDir))
                     {
                        Directory.CreateDirectory(settingsFileDir);
                     }
                  }
                  catch (UnauthorizedAccessException e)
                  {
                     throw new Types.V1.ErrorHandling.UnauthorizedAccessException("Sdk_Util10_FileSettingsStore_Save_FileContainer_PermissionDenied",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.PermissionDenied,
                        string.Format(Sdk.Util10.Resources.Strings.Sdk_Util10_FileSettingsStore_Save_FileContainer_PermissionDenied, settingsFileDir), settingsFileDir, this, e, null);
                  }

                  try
                  {
                     // OpenOrCreate does not truncate, so SetLength(0) is needed, or a shorter new
                     // XML would leave old trailing bytes behind. FileShare.None keeps other
                     // readers out during the write.
                     using (var stream = new FileStream(_settingsFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                     {
                        stream.SetLength(0);

                        // Disposing the writer flushes the XML into the stream before it closes.
                        using (var writer = new StreamWriter(stream))
                        {
                           writer.Write(xml);
                        }
                     }
                  }
                  catch (UnauthorizedAccessException e)
                  {
                     // Same translation as for the directory, but it carries the file path.
                     throw new Types.V1.ErrorHandling.UnauthorizedAccessException("Sdk_Util10_FileSettingsStore_Save_File_PermissionDenied",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.PermissionDenied,
                        string.Format(Sdk.Util10.Resources.Strings.Sdk_Util10_FileSettingsStore_Save_File_PermissionDenied, _settingsFile), _settingsFile, this, e, null);
                  }
               }
            }
         }

         /// <summary>
         /// Any failure while loading is traced as a warning together with the file path, and an
         /// empty store is returned, so construction does not fail because of a bad or unreachable
         /// file.
         /// </summary>
         private Settings.SettingsStore LoadSettings()
         {
            var settings = new SettingsStore();

            try
            {
               settings = LoadFileSettings(settings);
            }
            catch (Exception e)
            {
               Trace.TraceWarning(Sdk.Util10.Resources.Strings.Settings_FileSettingsStore_LoadSettings_FileError, _settingsFile, e.ToString());
            }

            return settings;
         }

         private Settings.SettingsStore LoadFileSettings(Settings.SettingsStore settings)
         {
            // A missing file is created empty and read as an empty store; a missing directory
            // makes the constructor throw, which LoadSettings catches.
            using (var stream = new FileStream(_settingsFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
            {
               // A zero-length file skips deserialization and keeps the empty store that was
               // passed in.
               if (stream.Length > 0)
               {
                  System.Xml.Serialization.XmlSerializer serialized = new System.Xml.Serialization.XmlSerializer(typeof(Settings.SettingsStore));

                  try
                  {
                     // On malformed XML the warning below is traced and the empty store passed in
                     // is kept, so a corrupt file acts like an empty one.
                     settings = (Settings.SettingsStore)serialized.Deserialize(stream);
                  }
                  catch (Exception)
                  {
                     Trace.TraceWarning(Sdk.Util10.Resources.Strings.Settings_FileSettingsStore_LoadSettings_DeserializationError, _settingsFile);
                  }
               }
            }
            return settings;
         }
      }
   }
}
