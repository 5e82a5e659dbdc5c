/*
 * Holds named settings as strings in a locked dictionary and converts them to typed values on
 * read. Writes turn values into text with ToString, and reads parse the text back through
 * Serializer.StringToObject. A value that fails to parse yields the type's default instead of an
 * exception. The same dictionary is written to and read from XML as Setting elements carrying Name
 * and Value attributes, which is how FileSettingsStore persists it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using EvteTo.VimAutomation.Common.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Util10.Settings.Common;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings {
   [Serializable]
   [XmlRoot(ElementName = XML_ELEMENT_ROOT)]
   public class SettingsStore : PowerCLISettings, IXmlSerializable {
      #region Xml Serialization constants
      private const string XML_ELEMENT_ROOT = "Settings";
      private const string XML_ELEMENT_ITEM = "Setting";
      private const string XML_ELEMENT_KEY = "Name";
      private const string XML_ELEMENT_VALUE = "Value";
      #endregion

      /// <summary>
      /// Maps each setting name to its stored text; a null value is kept and reads as absent.
      /// </summary>
      Dictionary<string, string> _settings;
      public int Count {
         get {
            return _settings.Count;
         }
      }

      private readonly object _lockObject = new Object();

      public SettingsStore() {
         lock (_lockObject) {
            _settings = new Dictionary<string, string>();
         }
      }

      public void AddSetting<T>(string name, T value) {
         var serializedValue = (value != null ? value.ToString() : null);
         AddSetting(name, serializedValue);
      }

      /// <summary>
      /// Inserts or replaces, so the last write for a name wins; a null name makes the dictionary
      /// throw.
      /// </summary>
      public void AddSetting(string name, string xmlValue) {
         lock (_lockObject) {
            if (!_settings.ContainsKey(name)) {
               _settings.Add(name, xmlValue);
            } else {
               _settings[name] = xmlValue;
            }
         }
      }

      /// <summary>
      /// Returns true only when non-empty text is stored, and then always overwrites setting, even
      /// when parsing fails and the result is default(T). Empty or missing text leaves setting
      /// untouched, which lets callers chain several stores and stop at the first hit.
      /// </summary>
      public bool GetSetting<T>(string name, ref T setting) {
         var result = false;

         var settingValue = GetSetting(name);
         if (!string.IsNullOrEmpty(settingValue)) {
            result = true;
            setting = GetSettingValue<T>(settingValue);
         }

         return result;
      }

      public T GetSetting<T>(string name) {
         var result = default(T);
         var settingValue = GetSetting(name);
         if (!string.IsNullOrEmpty(settingValue)) {
            result = GetSettingValue<T>(settingValue);
         }

         return result;
      }

      /// <summary>
      /// Parse failures are reported on the console, or through Trace when console output itself
      /// throws, and default(T) is returned; for example, text "abc" read as int yields 0.
      /// </summary>
      private T GetSettingValue<T>(string xmlValue) {
         var result = default(T);
         try {
            result = Common.Serializer.StringToObject<T>(xmlValue);
         } catch (Exception e) {
            var msg = string.Format(Strings.Util10_SettingsStore_GetSetting_UnableToDeserialize, e.Message);
            try {
               Console.WriteLine(msg);
            } catch (Exception) {
               // Exception here can happen when running automated tests or when running Add-PSSnapin - 
               Trace.TraceError(msg);
            }
         }

         return result;
      }

      public string GetSetting(string name) {
         string value;
         lock (_lockObject) {
            if (!_settings.TryGetValue(name, out value)) {
               value = null;
            }
         }

         return value;
      }

      #region IXmlSerializable interface implementation
      /// <summary>
      /// Support for custom XML serialization
      /// </summary>
      /// <returns></returns>
      public XmlSchema GetSchema() {
         // This operation is reserved and should return null. 
         return null;
      }

      /// <summary>
      /// Generates a Settings object from its XML representation.
      /// </summary>
      /// <param name="reader">A System.Xml.XmlReader stream from which the Settings object is deserialized.
      /// </param>
      public void ReadXml(XmlReader reader) {
         // An empty root such as <Settings /> has no end tag, so after stepping past it there is
         // nothing more to read and the existing entries are kept.
         var isEmpty = reader.IsEmptyElement;
         reader.Read();

         if (!isEmpty) {                  
            lock (_lockObject) {
               _settings.Clear();
               // Each pass reads the attributes of the current Setting element and then moves past
               // its start tag, so items are expected to be empty elements as WriteXml emits them.
               // An entry without a Name is skipped, and a repeated Name throws from Add.
               while (reader.NodeType != XmlNodeType.EndElement) {
                  var name = reader.GetAttribute(XML_ELEMENT_KEY);
                  if (!string.IsNullOrEmpty(name)) {
                     var value = reader.GetAttribute(XML_ELEMENT_VALUE);
                     _settings.Add(name, value);
                  }
                  reader.MoveToContent();
                  reader.ReadStartElement(XML_ELEMENT_ITEM);
               }
            }
         }
      }

      /// <summary>
      /// Converts an object into its XML representation.
      /// </summary>
      /// <param name="writer">The System.Xml.XmlWriter stream to which the object is serialized.
      /// </param>

      public void WriteXml(XmlWriter writer) {
         string value;
         
         lock (_lockObject) {
            foreach (string name in _settings.Keys) {
               writer.WriteStartElement(XML_ELEMENT_ITEM);
               writer.WriteAttributeString(XML_ELEMENT_KEY, name);
               value = _settings[name];
               writer.WriteAttributeString(XML_ELEMENT_VALUE, value);
               writer.WriteEndElement();
            }
         }
      }
      #endregion
   }
}
