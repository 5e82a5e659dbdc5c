namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   /// <summary>
   /// Allows getting and setting PowerCLI settings that are stored in user and machine store by PowerCLI settings cmdlets.
   /// </summary>
   public interface PowerCLISettings
   {
      #region Properties
      /// <summary>
      /// Gets the number of settings elements in the current settings file.
      /// </summary>
       int Count { get; }
      #endregion Properties

      #region Public Methods

      /// <summary>
      /// Adds an object to the settings store using the provided Key.
      /// The object is serialized to the file before being saved in the store.
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="name">Setting name</param>
      /// <param name="value">Setting value</param>
      void AddSetting<T>(string name, T value);

      /// <summary>
      /// Gets the specified setting from the provided store and deserializes it to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to.</typeparam>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <returns>An instance of the type T with the value of the XML setting.</returns>
      T GetSetting<T>(string name);

      /// <summary>
      /// Gets the specified setting from the provided store and deserializes it to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to</typeparam>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <param name="setting">An instance of the type T with the value of the XML setting</param>
      /// <returns>Returns a boolean representing if a value could be retrieved at all</returns>
      bool GetSetting<T>(string name, ref T setting);

      #endregion Public Methods
   }
}
