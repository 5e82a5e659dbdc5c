/*
 * Converts setting values to and from strings. ObjectToString returns a string value unchanged and
 * writes any other type as XML, without a declaration or namespace attributes. StringToObject
 * parses only enums, bool, int, long and string; nullable forms work through their first type
 * argument. For any other target type it leaves the result null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using EvteTo.VimAutomation.ViCore.Util10.Resources;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common
{
   public class Serializer
   {
      private static Encoding DEFAULT_XML_ENCODING = Encoding.UTF8;

      public static string ObjectToString<T>(T obj)
      {
         string result = null;
         if (typeof(T) == typeof(string))
         {
            // Because ToString is called on the value, a null string argument throws here.
            result = obj.ToString();
         }
         else
         {
            XmlSerializer objXmlSerializer = new XmlSerializer(typeof(T));
            XmlWriterSettings objWriterSettings = new XmlWriterSettings();
            objWriterSettings.OmitXmlDeclaration = true;
            objWriterSettings.Encoding = DEFAULT_XML_ENCODING;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding the
            // xsi and xsd namespace declarations to the root element.
            ns.Add(string.Empty, string.Empty);
            using (StringWriter stringWriter = new StringWriter())
            {
               using (XmlWriter objXmlTextWriter = XmlWriter.Create(stringWriter, objWriterSettings))
               {
                  objXmlSerializer.Serialize(objXmlTextWriter, obj, ns);
                  result = stringWriter.ToString();
               }
            }
         }
         return result;
      }

      public static T StringToObject<T>(string serializedObject)
      {
         object deserializedObject = null;
         // Null or empty input leaves the object null, which casts to null only for reference and
         // nullable target types.
         if (!string.IsNullOrEmpty(serializedObject))
         {
            Type type = typeof(T);
            // Any generic type is reduced to its first type argument, so bool? is parsed as bool;
            // for example, int? with "5" gives 5.
            if (type.IsGenericType)
            {
               type = typeof(T).GetGenericArguments()[0];
            }

            if (type.IsEnum)
            {
               // Enum.Parse is case-sensitive and accepts a member name, a comma-separated list of
               // names, or a numeric string.
               deserializedObject = Enum.Parse(type, serializedObject);
            }
            else if (type == typeof(bool))
            {
               deserializedObject = Convert.ToBoolean(serializedObject);
            }
            else if (type == typeof(int))
            {
               deserializedObject = Convert.ToInt32(serializedObject);
            }
            else if (type == typeof(long))
            {
               deserializedObject = Convert.ToInt64(serializedObject);
            }
            else if (type == typeof(string))
            {
               deserializedObject = serializedObject;
            }
         }
         // Types outside the handled list leave the object null, so the cast yields null only for
         // reference and nullable targets.
         return (T)deserializedObject;
      }
   }
}
