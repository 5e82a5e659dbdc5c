namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   using System;
   using System.Collections.Generic;
   using System.Xml;
   using System.Xml.Schema;
   using System.Xml.Serialization;
   using EvteTo.VimAutomation.ViCore.Util10.Settings.Common;
   using Resources = EvteTo.VimAutomation.ViCore.Util10.Resources.Strings;

   /// <summary>
   /// Saves objects in XML elements inside XML file
   /// </summary>
   [Serializable]
   [XmlRoot("Settings")]
   public class SettingsStore : PowerCLISettings, IXmlSerializable

   {
      #region Constants

      /// <summary>
      /// Root element name for the saved file; the class attribute sets the actual root, so keep
      /// the two equal if either changes.
      /// </summary>
      private const string XML_ELEMENT_ROOT = "Settings";
      private const string XML_ELEMENT_ITEM = "Setting";
      private const string XML_ELEMENT_KEY = "Name";
      private const string XML_ELEMENT_VALUE = "Value";

      #endregion

      #region Fields

      /// <summary>
      /// Guards every read and write of the dictionary, so one store can be shared between threads.
      /// </summary>
      private readonly object _lockObject = new object();
      private Dictionary<string, string> _settings;

      #endregion

      #region Properties

      /// <summary>
      /// Gets the number of settings elements in the current settings file.
      /// </summary>
      public int Count
      {
         // Reads the count without taking the lock, so the value may be stale while another thread
         // adds or reloads.
         get { return _settings.Count; }
      }

      #endregion

      /// <summary>
      /// Initializes a new instance of the <see cref="SettingsStore"/> class.
      /// </summary>
      public SettingsStore()
      {
         lock (_lockObject)
         {
            _settings = new Dictionary<string, string>();
         }
      }

      #region Public Methods

      /// <summary>
      /// Adds an object to the settings store using the provided Key.
      /// The object is serialized to the file before being saved in the store.
      /// </summary>
      /// <typeparam name="T">The type of the object to be saved</typeparam>
      /// <param name="name">Unique name for the XML Element.</param>
      /// <param name="value">Serializable object.</param>
      public void AddSetting<T>(string name, T value)
      {
         // Values are kept as ToString text, so reading back relies on the serializer parsing that
         // same form; a null value is stored as null.
         string xmlValue = value != null ? value.ToString() : null;
         AddSetting(name, xmlValue);
      }

      /// <summary>
      /// Adds an object to the settings store using the provided Key.
      /// </summary>
      /// <param name="name">Unique name for the XML Element.</param>
      /// <param name="xmlValue">Xml String.</param>
      public void AddSetting(string name, string xmlValue)
      {
         lock (_lockObject)
         {
            // Adding an existing name replaces its value, so names stay unique and the last write
            // wins.
            if (!_settings.ContainsKey(name))
            {
               _settings.Add(name, xmlValue);
            }
            else
            {
               _settings[name] = xmlValue;
            }
         }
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
         bool result = false;
         string xmlValue = GetSetting(name);
         // Null and empty text both count as "not set", so an empty string value reads back as
         // absent and the ref argument is left untouched.
         if (!string.IsNullOrEmpty(xmlValue))
         {
            result = true;
            // Returns true even when conversion fails and the default of T is assigned.
            setting = GetSettingValue<T>(xmlValue);
         }
         return result;
      }

      /// <summary>
      /// Gets the specified setting from the provided store and deserializes it to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to.</typeparam>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <returns>An instance of the type T with the value of the XML setting.</returns>
      public T GetSetting<T>(string name)
      {
         var setting = default(T);
         string xmlValue = GetSetting(name);
         if (!string.IsNullOrEmpty(xmlValue))
         {
             // Missing, empty or unconvertible values all come back as the default of T, so
             // callers cannot tell them apart.
             setting = GetSettingValue<T>(xmlValue);
         }
         return setting;
      }

      /// <summary>
      /// Deserializes the specified string to the type specified.
      /// </summary>
      /// <typeparam name="T">The type to deserialize the object to.</typeparam>
      /// <param name="xmlValue">The specified XML string.</param>
      /// <returns>An instance of the type T with the value of the XML string.</returns>
      private T GetSettingValue<T>(string xmlValue)
      {
         var setting = default(T);
         try
         {
            // Only InvalidArgument is caught here; any other exception from the conversion reaches
            // the caller.
            setting = Serializer.StringToObject<T>(xmlValue);
         }
         catch (VimAutomation.ViCore.Types.V1.ErrorHandling.InvalidArgument e)
         {
            string message = string.Format(Resources.Util10_SettingsStore_GetSetting_UnableToDeserialize, e.Message);
            try
            {
               // Reports the failure on the console, falling back to the trace log when writing to
               // the console throws.
               Console.WriteLine(message);
            }
            catch (Exception)
            {
               // Console not available
               System.Diagnostics.Trace.TraceError(message);
            }
         }
         return setting;
      }

      /// <summary>
      /// Gets the specified setting from the provided store.
      /// </summary>
      /// <param name="name">The name of the setting, identified in the XML as Name=""</param>
      /// <returns>A string with the value of the specified setting.</returns>
      public string GetSetting(string name)
      {
         string result;

         lock (_lockObject)
         {
            if (!_settings.TryGetValue(name, out result))
            {
               // Unknown names give null rather than an exception, which the typed getters treat
               // as unset.
               result = null;
            }
         }

         return result;
      }

      #endregion

      #region IXmlSerializable methods

      /// <summary>
      /// Schema function for serialization
      /// </summary>
      /// <returns>always null</returns>
      public XmlSchema GetSchema()
      {
         return (null);
      }

      /// <summary>
      /// Build an SettingsStore instance from XML
      /// </summary>
      /// <param name="reader">xml reader for the SettingsStore</param>
      public void ReadXml(XmlReader reader)
      {
         // Must be read before Read(), which moves past the element; a self-closing root keeps
         // whatever settings are already in the store.
         bool isEmptyElement = reader.IsEmptyElement;

         reader.Read();

         if (!isEmptyElement)
         {
            lock (_lockObject)
            {
               // A non-empty root replaces the whole content instead of merging with it.
               _settings.Clear();

               // Each pass consumes one Setting start element; a child element other than Setting
               // makes ReadStartElement throw.
               while (reader.NodeType != XmlNodeType.EndElement)
               {
                  string key = reader.GetAttribute(XML_ELEMENT_KEY);
                  // Entries without a Name are skipped, but a repeated Name makes Add throw.
                  if (!string.IsNullOrEmpty(key))
                  {
                     string value = reader.GetAttribute(XML_ELEMENT_VALUE);

                     _settings.Add(key, value);
                  }

                  reader.MoveToContent();
                  reader.ReadStartElement(XML_ELEMENT_ITEM);
               }
            }
         }
      }

      /// <summary>
      /// Save the settings to the XML writer
      /// </summary>
      /// <param name="writer">xml writer for stream to file</param>
      public void WriteXml(XmlWriter writer)
      {
         lock (_lockObject)
         {
            foreach (string key in _settings.Keys)
            {
               writer.WriteStartElement(XML_ELEMENT_ITEM);
               writer.WriteAttributeString(XML_ELEMENT_KEY, null, key);

               string value = _settings[key];
               // A null value writes no Value attribute, and on reading GetAttribute gives null
               // again.
               writer.WriteAttributeString(XML_ELEMENT_VALUE, null, value);

               writer.WriteEndElement();
            }
         }
      }

      #endregion
   }
}
