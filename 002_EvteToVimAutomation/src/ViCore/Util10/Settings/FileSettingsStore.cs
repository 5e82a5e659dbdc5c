/*
 * Persists a SettingsStore as an XML file under the per-user or machine-wide application data
 * folder. The constructor resolves the file path from the scope and loads the file once. Reads and
 * writes then go to the in-memory Settings store, and nothing reaches disk until Save rewrites the
 * whole file. Load failures are traced and leave an empty store, so a missing, empty or corrupt
 * file does not stop construction, while a scope without a file location does.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using EvteTo.VimAutomation.Common.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Settings.Common;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings {
   public class FileSettingsStore : PowerCLISettings {
      internal const string DEFAULT_SETTINGS_FILENAME = "PowerCLI_Settings.xml";
      internal const string DEFAULT_DIRECTORY = "EvteTo\\PowerCLI\\";

      private readonly string _settingsFile;

      /// <summary>
      /// Settings from this store.
      /// </summary>
      /// <remarks>Made public for ease of testing, but technically should be exposed as "internal" only.</remarks>
      public SettingsStore Settings {
         get;
         private set;
      }

      private readonly object _lockObject = new Object();

      /// <summary>
      /// The path is computed before any loading, so Session scope throws
      /// ArgumentOutOfRangeException from here and no store is built.
      /// </summary>
      public FileSettingsStore(ConfigurationScope scope, string directory = DEFAULT_DIRECTORY, string fileName = DEFAULT_SETTINGS_FILENAME) {
         _settingsFile = GetSettingsFilePath(scope, directory, fileName);

         lock (_lockObject) {
            Settings = LoadSettings();
         }
      }

      public int Count {
         get {
            return Settings.Count;
         }
      }

      /// <summary>
      /// Changes only the in-memory store; call Save to persist them.
      /// </summary>
      public void AddSetting<T>(string name, T value) {
         Settings.AddSetting(name, value);
      }

      public T GetSetting<T>(string name) {
         var returnValue = Settings.GetSetting<T>(name);

         return returnValue;
      }

      public bool GetSetting<T>(string name, ref T setting) {
         var result = Settings.GetSetting(name, ref setting);

         return result;
      }

      public void Save() {
         lock (_lockObject) {
            if (Settings != null) {
               // Goes through Serializer's XML branch, which writes with no declaration and no
               // namespaces, giving a Settings root with one Setting element per entry via
               // SettingsStore.WriteXml.
               var serializedStore = Common.Serializer.ObjectToString(Settings);

               if (!Directory.Exists(Path.GetDirectoryName(_settingsFile))) {
                  Directory.CreateDirectory(Path.GetDirectoryName(_settingsFile));
               }

               // OpenOrCreate keeps the old bytes, so the length is reset to zero before writing;
               // otherwise a shorter new document would leave the tail of the previous one behind.
               // FileShare.None keeps other openers out while the write is in progress.
               using (var fileStream = new FileStream(_settingsFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) {
                  fileStream.SetLength(0);
                  using (var streamWriter = new StreamWriter(fileStream)) {
                     streamWriter.Write(serializedStore);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Load settings from the settings file
      /// </summary>
      private SettingsStore LoadSettings() {
         var settings = new SettingsStore();
         try {
            // Any exception, such as an unreadable path or a missing directory, is traced and the
            // empty store created above is returned.
            settings = LoadFileSettings(settings);
         } catch (Exception e) {
            Trace.TraceWarning(Strings.Settings_FileSettingsStore_LoadSettings_FileError, _settingsFile, e.ToString());
         }

         return settings;
      }
      
      /// <summary>
      /// Load settings from the file store
      /// </summary>
      /// <param name="settings"></param>
      private SettingsStore LoadFileSettings(SettingsStore settings) {
         using (var fileStream = new FileStream(_settingsFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read)) {
            // A zero-length file is not parsed and the caller's empty store is kept; a file whose
            // XML cannot be read is traced and likewise keeps it.
            if (fileStream.Length > 0) {
               var serializer = new XmlSerializer(typeof(SettingsStore));
               try {
                  settings = (SettingsStore)serializer.Deserialize(fileStream);
               } catch (Exception) {
                  Trace.TraceWarning(Strings.Settings_FileSettingsStore_LoadSettings_DeserializationError, _settingsFile);
               }
            }
         }
         return settings;
      }

      private string GetSettingsFilePath(ConfigurationScope scope, string directory, string fileName) {
         string settingsDirectory;
         // User maps to the ApplicationData folder and AllUsers to CommonApplicationData. The
         // directory argument is relative and combined under it, so the result is that folder plus
         // the default directory plus the file name.
         switch (scope) {
            case ConfigurationScope.User:
               settingsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), directory);
               break;
            case ConfigurationScope.AllUsers:
               settingsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), directory);
               break;
            case ConfigurationScope.Session:
            default:
               throw new ArgumentOutOfRangeException("scope", "Not a file backed settings scope!");
         }

         return Path.Combine(settingsDirectory, fileName);
      }
   }
}
