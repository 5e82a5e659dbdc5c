namespace EvteTo.VimAutomation.ViCore.Util10.Settings {
   /// <summary>
   /// Representation of a settings store for the current PowerShell session
   /// </summary>
   public static class SessionSettingsStore {
      /// <summary>
      /// One store per process, shared by every caller. It is never persisted.
      /// </summary>
      public static SettingsStore Settings {
         get;
         private set;
      }

      static SessionSettingsStore() {
         Settings = new SettingsStore();
      }
   }
}
