namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   /// <summary>
   /// Implements a global instance of <see cref="SettingsStore"/> for the local session.
   /// </summary>
   public static class SessionSettingsStore
   {
      /// <summary>
      /// Gets or sets the settings.
      /// </summary>
      /// <value>The settings.</value>
      public static SettingsStore Settings { get; private set; }

      /// <summary>
      /// The static constructor runs once per application domain, so every caller in the session
      /// shares this single in-memory store, which is never written to disk.
      /// </summary>
      static SessionSettingsStore()
      {
         Settings = new SettingsStore();
      }
   }
}
