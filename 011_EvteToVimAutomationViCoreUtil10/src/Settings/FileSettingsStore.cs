namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   using System;
   using System.Diagnostics;
   using System.IO;
   using System.Xml;
   using System.Xml.Serialization;
   using EvteTo.VimAutomation.ViCore.Types.V1;

   /// <summary>
   /// Loads the settings file on creation.
   /// Allows modification of settings while the powershell session
   /// is running and persisting the settings to file.
   /// Implements an internal instance of <see cref="SettingsStore"/>.
   /// </summary>
   /// <example>
   /// FileSettingsStore _fileStore = new FileSettingsStore(@"c:\PowerCLI\settings.xml);
   /// _fileStore.AddSetting("MonitorPeriod", 0.5);
   /// _fileStore.Save();
   /// </example>
   public class FileSettingsStore : PowerCLISettings
   {
      #region Constants
      /// <summary>
      /// With the defaults the user file is
      /// ApplicationData\EvteTo\PowerCLI\PowerCLI_Settings.xml.
      /// </summary>
      internal const string DEFAULT_SETTINGS_FILENAME = "PowerCLI_Settings.xml";
      internal const string DEFAULT_DIRECTORY = @"EvteTo\PowerCLI\";
      #endregion Constants

      #region Fields
      private readonly string _settingsFile = null;
      private readonly object _lockObject = new object();
      #endregion Fields

      #region Constructors

      /// <summary>
      /// Instantiate a new settings store or load the existing one.
      /// </summary>
      /// <param name="scope">The scope of this store.</param>
      /// <param name="directory">The store location.</param>
      /// <param name="fileName">The store name.</param>
      public FileSettingsStore(ConfigurationScope scope,
                               string directory = DEFAULT_DIRECTORY, 
                               string fileName = DEFAULT_SETTINGS_FILENAME)
      {
         // The path is fixed at construction, so every Save writes to the file that was loaded.
         this._settingsFile = GetSettingsFilePath(scope, directory, fileName);

         lock (_lockObject)
         {
            // Loading never throws; any failure leaves an empty store, so a later Save overwrites
            // the unreadable file.
            this.Settings = LoadSettings();
         }
      }
      #endregion Constructors

      #region Properties

      /// <summary>
      /// Gets or sets the settings.
      /// </summary>
      /// <value>The settings.</value>
      public SettingsStore Settings { get; private set; }

      /// <summary>
      /// Gets the number of settings elements in the current settings file.
      /// </summary>
      public int Count
      {
         get { return this.Settings.Count; }
      }

      #endregion Properties

      #region IPowerCLISettings implementation
      /// <summary>
      /// Add a setting
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="name">Setting name</param>
      /// <param name="value">Setting value</param>
      public void AddSetting<T>(string name, T value)
      {
         this.Settings.AddSetting<T>(name, value);
      }

      /// <summary>
      /// Gets the specified setting from the provided store and deserializes it to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to.</typeparam>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <returns>An instance of the type T with the value of the XML setting.</returns>
      public T GetSetting<T>(string name)
      {
         return this.Settings.GetSetting<T>(name);
      }

      /// <summary>
      /// Gets the specified setting from the provided store and deserializes it to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to</typeparam>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <param name="setting">An instance of the type T with the value of the XML setting</param>
      /// <returns>Returns a boolean representing if a value could be retrieved at all</returns>
      public bool GetSetting<T>(string name, ref T setting)
      {
         return this.Settings.GetSetting<T>(name, ref setting);
      }

      /// <summary>
      /// Saves the settings file.
      /// </summary>
      public void Save()
      {
         lock (_lockObject)
         {
            // Settings is set only in the constructor and is never null there, so this check has
            // no effect in the shown code.
            if (this.Settings != null)
            {
               // Serialized before touching the file, so a serialization error leaves the existing
               // file unchanged.
               string serialized = Common.Serializer.ObjectToString(this.Settings);

               // Ensure path exists
               if (!Directory.Exists(Path.GetDirectoryName(_settingsFile)))
               {
                  Directory.CreateDirectory(Path.GetDirectoryName(_settingsFile));
               }

               using (FileStream fs = new FileStream(_settingsFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
               {
                  // OpenOrCreate keeps the old bytes, so the length is cut to zero first; without
                  // it a shorter text would leave the tail of the old content.
                  fs.SetLength(0);
                  using (StreamWriter sw = new StreamWriter(fs))
                  {
                     sw.Write(serialized);
                  }
               }
            }
         }
      }
      #endregion PowerCLISettings implementation

      #region Private Methods

      /// <summary>
      /// Loads the settings that are stored into a settings object.
      /// </summary>
      /// <returns></returns>
      private SettingsStore LoadSettings()
      {
         // Default returned when the file cannot be opened or read.
         SettingsStore settings = new SettingsStore();

         try
         {
            settings = LoadFileSettings(settings);
         }
         catch (Exception e)
         {
            Trace.TraceWarning(Resources.Strings.Settings_FileSettingsStore_LoadSettings_FileError,
                                              new object[] { _settingsFile, e.ToString() });
         }

         return settings;
      }

      /// <summary>
      /// Loads the settings that are stored into a settings object.
      /// </summary>
      /// <returns></returns>
      private SettingsStore LoadFileSettings(SettingsStore settings)
      {
         // OpenOrCreate creates an empty file when none exists, which needs write permission on
         // the folder.
         using (FileStream fs = new FileStream(
            _settingsFile,
            FileMode.OpenOrCreate,
            FileAccess.Read,
            FileShare.Read))
         {
            //All scenarios where the file is not an XML file or doesn't exist
            //should be covered when opening the filestream
            // File exists.
            if (fs.Length > 0)
            {
               XmlSerializer xs = new XmlSerializer(typeof(SettingsStore));
               try
               {
                  // DTDs are rejected and no external resolver is used, so the file cannot pull in
                  // outside entities.
                  XmlReaderSettings readerSettings = new XmlReaderSettings
                  {
                     DtdProcessing = DtdProcessing.Prohibit,
                     XmlResolver = null,
                     IgnoreWhitespace = true
                  };

                  // Try to Deserialize the file.
                  using (XmlReader reader = XmlReader.Create(fs, readerSettings))
                  {
                     settings = (SettingsStore)xs.Deserialize(reader);
                  }
               }
               catch (Exception)
               {
                  //Exception handling in order to not leave the stream open - having it inside the using block
                  //makes the lock remain if there is exception
                  Trace.TraceWarning(Resources.Strings.Settings_FileSettingsStore_LoadSettings_DeserializationError,
                                                    new object[] { _settingsFile });
               }
            }
         }
         return settings;
      }

      /// <summary>
      /// Builds the settings file path based on current scope.
      /// </summary>
      /// <param name="scope"></param>
      /// <returns>The file path for current user and ConfigurationScope.</returns>
      private string GetSettingsFilePath(ConfigurationScope scope,
                                              string directory,
                                              string fileName)
      {
         string directoryPath;
         switch (scope)
         {
            case ConfigurationScope.User:
               {
                  directoryPath = Path.Combine(Environment.GetFolderPath(
                                                Environment.SpecialFolder.ApplicationData), directory);
                  break;
               }
            case ConfigurationScope.Machine:
               {
                  directoryPath = Path.Combine(Environment.GetFolderPath(
                                                Environment.SpecialFolder.CommonApplicationData), directory);
                  break;
               }
            default:
               {
                  // Only User and Machine map to folders; any other scope cannot be file backed.
                  throw new ArgumentOutOfRangeException("scope", "Not a file backed settings scope!");
               }
         }
         return Path.Combine(directoryPath, fileName);
      }
      #endregion Private Methods
   }
}
