/*
 * Converts setting values to and from strings. ObjectToString passes strings through unchanged and
 * writes other types as XML without a declaration or namespace attributes. StringToObject parses
 * only enums, bool, int, long and string, unwrapping a generic such as Nullable<int> to its first
 * type argument. An empty input gives default(T).
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common
{
   public class Serializer
   {
      static readonly Encoding DEFAULT_XML_ENCODING = Encoding.UTF8;

      public static string ObjectToString<T>(T obj)
      {
         string result = null;

         // String is a valid serialized object itself
         if (typeof(T) == typeof(string))
         {
            result = obj.ToString();
         }
         else
         {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings()
            {
               OmitXmlDeclaration = true,
               Encoding = DEFAULT_XML_ENCODING,
            };

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding
            // xmlns:xsi and xmlns:xsd to the root element.
            namespaces.Add(string.Empty, string.Empty);

            using (StringWriter serializedValue = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(serializedValue, xmlWriterSettings))
            {
               ser.Serialize(writer, obj, namespaces);
               result = serializedValue.ToString();
            }
         }

         return result;
      }

      public static T StringToObject<T>(string serializedObject)
      {
         object obj = null;

         if (!String.IsNullOrEmpty(serializedObject))
         {
            Type t = typeof(T);

            // For T of int? and input "42", t becomes int, Convert.ToInt32 yields 42, and the
            // boxed int is cast to int?.
            if (t.IsGenericType)
            {
               // For Nullable<T>
               t = typeof(T).GetGenericArguments()[0];
            }

            if (t.IsEnum)
            {
               // Enum.Parse accepts a member name or a numeric string and throws on an unknown
               // name; SettingsStore catches that exception.
               obj = Enum.Parse(t, serializedObject);
            }
            else if (t == typeof(bool))
            {
               // Accepts "True" or "false" regardless of case, matching what bool.ToString writes,
               // and throws FormatException otherwise.
               obj = Convert.ToBoolean(serializedObject);
            }
            else if (t == typeof(int))
            {
               obj = Convert.ToInt32(serializedObject);
            }
            else if (t == typeof(long))
            {
               obj = Convert.ToInt64(serializedObject);
            }
            else if (t == typeof(string))
            {
               obj = serializedObject;
            }
         }

         return (T)obj;
      }
   }
}
