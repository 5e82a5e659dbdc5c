using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.VimAutomation.ViCore.Util10.Settings.Common {
   /// <summary>
   /// Provides serialization and deserialization methods for converting objects to string values and vice versa.
   /// Supported data types: T (serializable class), Int32, Int64, Boolean, String, Enum types.
   /// </summary>
   public class Serializer {

      /// <summary>
      /// Encoding used for XML serialization.
      /// </summary>
      private static Encoding DEFAULT_XML_ENCODING = Encoding.UTF8;

      /// <summary>
      /// Converts an instance of the specified type to a string representation
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="obj"></param>
      /// <returns></returns>
      public static string ObjectToString<T>(T obj) {
         string result = null;

         // Strings, integers, booleans and enums are returned as plain text. Other types go through XmlSerializer with no declaration
         // and no namespaces, which keeps the output short enough to embed.
         var valueType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
         if (valueType == typeof(string) || valueType == typeof(int) || valueType == typeof(long) ||
             valueType == typeof(bool) || valueType.IsEnum) {
            result = obj.ToString();
         } else {
            var serializer = new XmlSerializer(typeof(T));

            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Encoding = DEFAULT_XML_ENCODING;

            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);

            using (var stringWriter = new StringWriter()) {
               using (var xmlWriter = XmlWriter.Create(stringWriter, settings)) {
                  serializer.Serialize(xmlWriter, obj, namespaces);
                  // Read before the XmlWriter is disposed, which relies on Serialize having
                  // flushed everything into the StringWriter.
                  result = stringWriter.ToString();
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Converts an its string representation to an instance of the specified type
      /// </summary>
      /// <typeparam name="T"></typeparam>
      /// <param name="serializedObject"></param>
      /// <returns></returns>
      public static T StringToObject<T>(string serializedObject) {
         object result = null;

         // With null or empty input, the cast of null throws for non-nullable value types such as
         // int. Callers only pass non-empty strings.
         if (!string.IsNullOrEmpty(serializedObject)) {
            // Default is that the type is declared exactly as the output/return type (i.e. Type.MakeType<T>). 
            // This is typically used for enums and primitive types (which do not need de-serialization of course
            var methodType = typeof(T);
            // For cases where we have a nullable type - T.MakeType<Nullable<U>> we get the underlying type
            if (methodType.IsGenericType) {
               methodType = typeof(T).GetGenericArguments()[0];
            }

            if (methodType.IsEnum) {
               // This is case-sensitive, so a value whose case differs from the enum name throws.
               result = Enum.Parse(methodType, serializedObject);
            } else if (methodType == typeof(bool)) {
               result = Convert.ToBoolean(serializedObject);
            } else if (methodType == typeof(int)) {
               result = Convert.ToInt32(serializedObject);
            } else if (methodType == typeof(long)) {
               result = Convert.ToInt64(serializedObject);
            } else if (methodType == typeof(string)) {
               // Types outside this list are read back with XmlSerializer.
               result = serializedObject;
            } else {
               var serializer = new XmlSerializer(typeof(T));
               using (var stringReader = new StringReader(serializedObject)) {
                  result = serializer.Deserialize(stringReader);
               }
            }
         }

         return (T)result;
      }
   }
}
