/*
 * Keeps four settings layers, built once in the static constructor: defaults, session, a per-user
 * file and an all-users file. Two typed settings are read through a precedence lookup across those
 * layers. Reads try session, then the user file, then the all-users file, and fall back to the
 * defaults. Writes go only to the user file, which is saved at once.
 */
using System;
using System.IO;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10.Settings;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class DataManager
   {
      internal const string FILE_STORE_FILENAME = "PowerCLI_Data.xml";

      private const string SENT_CEIP_ENVIRONMENT_HASH_KEY = "SentCeipEnvironmentHash";
      private const string CEIP_ENVIRONMENT_UPLOAD_TIME_KEY = "CeipEnvironmentSendTime";

      static DataManager()
      {
         SpecialFolders folder = CoreServiceFactory.CoreService.Environment.Folder;

         DefaultData = GetDefaultSettings();
         SessionData = new SettingsStore();
         UserData =
            new FileSettingsStore(Path.Combine(folder.Get(SpecialFolder.UserSettings),
                                               FileSettingsStore.DEFAULT_DIRECTORY,
                                               FILE_STORE_FILENAME));
         AllUsersData =
            new FileSettingsStore(Path.Combine(folder.Get(SpecialFolder.CommonApplicationData),
                                               FileSettingsStore.DEFAULT_DIRECTORY,
                                               FILE_STORE_FILENAME));
      }

      private static SettingsStore GetDefaultSettings()
      {
         var store = new SettingsStore();

         // Defaults are stored as null, and GetSetting treats null as missing, so the final
         // fallback yields default(T), which is null for these nullable types.
         store.AddSetting(SENT_CEIP_ENVIRONMENT_HASH_KEY, (string)null);
         store.AddSetting(CEIP_ENVIRONMENT_UPLOAD_TIME_KEY, (string)null);

         return store;
      }

      public static int? SentCeipEnvironmentHash
      {
         get { return GetEffectiveSetting<int?>(SENT_CEIP_ENVIRONMENT_HASH_KEY); }
         set
         {
            // The value is stored through ToString, so 42 becomes "42" and is parsed back by
            // Convert.ToInt32; null is stored as null.
            UserData.AddSetting(SENT_CEIP_ENVIRONMENT_HASH_KEY, value);
            UserData.Save();
         }
      }

      public static DateTime? CeipEnvironmentSendTime
      {
         get
         {
            long? timestamp = GetEffectiveSetting<long?>(CEIP_ENVIRONMENT_UPLOAD_TIME_KEY);

            // The time is kept as the long from DateTime.ToBinary, so FromBinary restores it with
            // its Kind.
            return timestamp.HasValue ? DateTime.FromBinary(timestamp.Value) : (DateTime?)null;
         }
         set
         {
            UserData.AddSetting(CEIP_ENVIRONMENT_UPLOAD_TIME_KEY,
                                value.HasValue ? (long?)value.Value.ToBinary() : null);
            UserData.Save();
         }
      }

      public static SettingsStore DefaultData { get; private set; }
      public static SettingsStore SessionData { get; private set; }
      public static FileSettingsStore UserData { get; private set; }
      public static FileSettingsStore AllUsersData { get; private set; }

      private static T GetEffectiveSetting<T>(string setting)
      {
         T value = default(T);

         // Evaluation short-circuits, so the first layer holding a non-empty string wins. If that
         // string fails to parse, the layer still counts as found and yields default(T), so the
         // lower layers are not consulted.
         if (!SessionData.GetSetting(setting, ref value) &&
             !UserData.GetSetting(setting, ref value) &&
             !AllUsersData.GetSetting(setting, ref value))
         {
            value = DefaultData.GetSetting<T>(setting);
         }

         return value;
      }
   }
}
