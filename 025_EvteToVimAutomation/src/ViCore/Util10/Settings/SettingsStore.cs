/*
 * Keeps settings as name-to-string pairs behind a single lock and offers typed access on top.
 * Values are written with ToString and read back through Serializer.StringToObject, and null or
 * empty strings count as absent. A parse failure is reported to the console, or to Trace if the
 * console throws, and the read yields default(T). The store round-trips as XML: a Settings root
 * holding Setting elements that carry Name and Value attributes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using EvteTo.VimAutomation.Sdk.Util10.Resources;
using EvteTo.VimAutomation.ViCore.Util10.Settings.Common;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   [Serializable]
   [XmlRoot(XML_ELEMENT_ROOT)]
   public class SettingsStore : PowerCLISettings, IXmlSerializable
   {
      const string XML_ELEMENT_ROOT = "Settings";

      const string XML_ELEMENT_ITEM = "Setting";
      const string XML_ELEMENT_KEY = "Name";
      const string XML_ELEMENT_VALUE = "Value";

      Dictionary<string, string> _settings;
      readonly object _lockObject = new object();

      /// <summary>
      /// Reads the count without taking the lock.
      /// </summary>
      public int Count
      {
         get { return _settings.Count; }
      }

      public SettingsStore()
      {
         lock (_lockObject)
         {
            _settings = new Dictionary<string, string>();
         }
      }

      public void AddSetting<T>(string name, T value)
      {
         // For example, true is stored as "True" and an int? of 5 as "5"; a null value is stored
         // as null, which later reads treat as missing.
         string xmlValue = value != null ? value.ToString() : null;

         AddSetting(name, xmlValue);
      }

      /// <summary>
      /// An existing name is overwritten, and a null value keeps the key while reading as unset.
      /// </summary>
      public void AddSetting(string name, string xmlValue)
      {
         lock (_lockObject)
         {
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
      /// Returns true whenever a non-empty string is stored, even if parsing then fails and setting
      /// becomes default(T); when nothing is found, setting keeps the caller's value.
      /// </summary>
      public bool GetSetting<T>(string name, ref T setting)
      {
         bool isSettingFound = false;

         string serializedSetting = GetSetting(name);
         if (!String.IsNullOrEmpty(serializedSetting))
         {
            isSettingFound = true;
            setting = GetSettingValue<T>(serializedSetting);
         }

         return isSettingFound;
      }

      /// <summary>
      /// Unlike the ref overload, this gives default(T) when nothing is found, so a missing value
      /// and a stored default cannot be told apart.
      /// </summary>
      public T GetSetting<T>(string name)
      {
         T setting = default(T);

         string serializedSetting = GetSetting(name);
         if (!String.IsNullOrEmpty(serializedSetting))
         {
            setting = GetSettingValue<T>(serializedSetting);
         }

         return setting;
      }

      T GetSettingValue<T>(string xmlValue)
      {
         T setting = default(T);

         try
         {
            setting = Serializer.StringToObject<T>(xmlValue);
         }
         catch (Exception e)
         {
            string message = string.Format(Strings.Util10_SettingsStore_GetSetting_UnableToDeserialize, e.Message);
            // Writing to the console can throw, for example when no console is attached; Trace
            // then takes the message.
            try
            {
               Console.WriteLine(message);
            }
            catch (Exception)
            {
               Trace.TraceError(message);
            }
         }

         return setting;
      }

      public string GetSetting(string name)
      {
         lock (_lockObject)
         {
            if (!_settings.TryGetValue(name, out var value))
            {
               value = null;
            }

            return value;
         }
      }

      public XmlSchema GetSchema()
      {
         return null;
      }

      public void ReadXml(XmlReader reader)
      {
         // IsEmptyElement must be read before Read moves past the start tag, because an empty
         // Settings element has no end tag for the loop to stop on.
         bool isEmptyElement = reader.IsEmptyElement;
         reader.Read();

         if (!isEmptyElement)
         {
            lock (_lockObject)
            {
               // Loaded items replace the whole contents, and a repeated Name makes Add throw
               // ArgumentException.
               _settings.Clear();

               while (reader.NodeType != XmlNodeType.EndElement)
               {
                  string key = reader.GetAttribute(XML_ELEMENT_KEY);
                  // An item without a Name is skipped but still consumed below, so the loop keeps
                  // moving forward.
                  if (!string.IsNullOrEmpty(key))
                  {
                     string value = reader.GetAttribute(XML_ELEMENT_VALUE);

                     _settings.Add(key, value);
                  }

                  reader.MoveToContent();
                  // Each Setting carries its data in attributes, so reading its start tag moves
                  // the reader to the next item, or to the closing Settings tag that ends the
                  // loop.
                  reader.ReadStartElement(XML_ELEMENT_ITEM);
               }
            }
         }
      }

      public void WriteXml(XmlWriter writer)
      {
         lock (_lockObject)
         {
            foreach (string key in _settings.Keys)
            {
               writer.WriteStartElement(XML_ELEMENT_ITEM);

               writer.WriteAttributeString(XML_ELEMENT_KEY, null, key);

               string value = _settings[key];
               // A null value is written as an empty Value attribute, which reads back as an empty
               // string and so still counts as unset.
               writer.WriteAttributeString(XML_ELEMENT_VALUE, null, value);

               writer.WriteEndElement();
            }
         }
      }
   }
}
