/*
 * Turns arbitrary objects into JSON text for diagnostic logs through a family of per-type
 * formatters, each with a CanFormat type test and a Format entry point.
 * CustomJsonFormatterBase.Format chooses, per object, between a short stub holding the type name
 * and hash code and the full output. To make that choice it uses a visitedObjects set, shared
 * across one pass, that breaks reference cycles, plus two cutoffs: the length of the output
 * builder and a remaining traversal depth. Container formatters for types, dictionaries,
 * enumerables, HTTP messages and general objects call back into BaseFormatter for each member, so
 * control alternates between JsonFormatter and these classes while they append into
 * StringBuilders. PowerCLIEventListener is separate: it enables a fixed list of event sources,
 * matched by GUID, and forwards their events to the diagnostic service.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management.Automation;
using System.Net.Http;
using System.Reflection;
using System.Text;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using CoreServiceFactory = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using Json = EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics.JsonFormatter;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   using System.Collections.Generic;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;


   internal abstract class CustomJsonFormatterBase : ICustomObjectFormatter
   {
      /// <summary>
      /// JSON key for the type name in stubs and full objects, for example "_Type_":"System.Uri".
      /// </summary>
      internal const string TypePropertyName = "_Type_";
      internal const string HashCodePropertyName = "_Hash_";
      /// <summary>
      /// Threshold, in characters, on the length of the StringBuilder handed to Format. It is
      /// measured on that builder alone, so output written into a fresh builder starts again from
      /// zero.
      /// </summary>
      internal const int FormattedObjectSizeLimit = 200000;

      /// <summary>
      /// Used for every nested value so that members go through the same dispatch and share the
      /// same visited set.
      /// </summary>
      public JsonFormatter BaseFormatter { get; }

      protected CustomJsonFormatterBase(JsonFormatter baseFormatter)
      {
         BaseFormatter = baseFormatter;
      }

      public abstract bool CanFormat(object obj);

      /// <summary>
      /// Over the size limit or at depth zero, a reference object is marked visited first, so the
      /// Contains check below sends it to FormatVisited. Value types are never added, so they
      /// always reach FormatNotVisited.
      /// </summary>
      public void Format(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         if (result.Length > FormattedObjectSizeLimit || traverseDepthLeft <= 0)
         {
            // Add reference type objects to the visited objects list to disable their extended formatting logic.
            if (!(obj is ValueType))
            {
               visitedObjects.Add(obj);
            }
         }

         // An object already in the set, whether seen earlier in this pass or just marked above,
         // gets the short form. For most formatters this stops a cycle from recursing forever.
         if (visitedObjects.Contains(obj))
         {
            FormatVisited(obj, result, visitedObjects, traverseDepthLeft);
         }
         else
         {
            // Add reference type objects to the visited objects list to disable their recursive format.
            // This way we can handle cyclic reference of objects.
            if (!(obj is ValueType))
            {
               // Marking happens before the members are formatted, so a member that points back to
               // this object finds it in the set.
               visitedObjects.Add(obj);
            }
            FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
         }
      }

      /// <summary>
      /// Default short form: for an object of type Ns.Foo whose hash code is 1234 it writes
      /// {"_Type_":"Ns.Foo","_Hash_":"1234"}. The hash is written as a string.
      /// </summary>
      public virtual void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, obj.GetType().FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append("}");
      }

      public abstract void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft);
   }

   class PrimitiveJsonFormatter : CustomJsonFormatterBase
   {
      public PrimitiveJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      /// <summary>
      /// The test covers the built-in numeric types, bool and char. Decimal, string and enums are
      /// not included.
      /// </summary>
      public override bool CanFormat(object obj)
      {
         // The IsPrimitive is true for: Boolean, Char, Double, Int16, etc.
         return obj.GetType().IsPrimitive;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects,
         int traverseDepthLeft)
      {
         // A primitive has no members to recurse into, so the full form is written whether or not
         // the value counts as visited.
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // The value is quoted and formatted with the current culture. For example, 42 becomes
         // "42", and 1.5 may become "1,5" under a culture that uses a decimal comma.
         result.Append(string.Format("\"{0}\"", obj));
      }
   }

   internal class EnumJsonFormatter : CustomJsonFormatterBase
   {
      public EnumJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj.GetType().IsEnum;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // A combined flags value whose ToString is "A, B" becomes "A | B ([Enum] Ns.MyEnum)".
         // Only the type name is passed through EscapeJsonValue.
         result.Append("\"" + obj.ToString().Replace(",", " |") + " ([Enum] " + Json.EscapeJsonValue(obj.GetType().FullName) + ")\"");
      }
   }

   internal class VersionJsonFormatter : CustomJsonFormatterBase
   {
      public VersionJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is Version;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // Version is a reference type, so this override makes it print in full even once it is in
         // the visited set or the size limit is passed.
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         result.Append(string.Format("\"[Version] {0}\"", obj));
      }
   }

   internal class CultureInfoJsonFormatter : CustomJsonFormatterBase
   {
      public CultureInfoJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is CultureInfo;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // A CultureInfo that is already visited still prints its short text form rather than the
         // type-and-hash stub.
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         result.Append(string.Format("\"[CultureInfo] {0}\"", obj));
      }
   }

   internal class DateTimeJsonFormatter : CustomJsonFormatterBase
   {
      public DateTimeJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is DateTime;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // The "o" specifier writes the round-trip ISO 8601 form, including fractional seconds
         // and, where the kind is known, the offset.
         result.Append(string.Format("\"{0:o}\"", obj));
      }
   }

   internal class GuidJsonFormatter : CustomJsonFormatterBase
   {
      public GuidJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is Guid;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // The "D" specifier writes 32 hex digits in hyphen-separated groups, without braces.
         result.Append(string.Format("\"{0:D}\"", obj));
      }
   }

   /// <summary>
   /// String formatter used when single line.
   /// The String class implement its own ToString method. Therefore, we need to explicitly add ugly logic here.
   /// </summary>
   internal class StringJsonFormatter : CustomJsonFormatterBase
   {
      public StringJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is string;
      }

      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // Strings are reference types, so without this override a repeated string, or one reached
         // past the size limit, would lose its text and show only the stub.
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         // The split drops empty entries, so runs of line breaks collapse. "a\r\n\r\nb" splits
         // into "a" and "b", and "\nabc" splits into "abc" alone.
         string[] split = ((string)obj).Split(new []{'\r', '\n', '\f'}, StringSplitOptions.RemoveEmptyEntries);

         // Exactly one non-empty segment is written as a single escaped string. Zero segments,
         // from an empty string or one made only of line breaks, go down the else path as an empty
         // array, as do two or more segments.
         if (split.Length == 1)
         {
            result.Append("\"" + Json.EscapeJsonValue(split[0]) + "\"");
         }
         else
         {
            // If the string is multi-line let's delegate the formatting to the Array formatter so that each line is formatted separately and get a nice JSON.
            BaseFormatter.Format(split, result, visitedObjects, traverseDepthLeft);
         }
      }
   }

   /// <summary>
   /// Formats C# types.
   /// Dumps all public static members.
   /// </summary>
   class TypeJsonFormatter : CustomJsonFormatterBase
   {
      /// <summary>
      /// Name of the property that contains the dump of all public static properties.
      /// </summary>
      private const string StaticPropertiesName = "_StaticProperties_";
      /// <summary>
      /// Name of the property that contains the dump of all public static fields.
      /// </summary>
      private const string StaticFieldsName = "_StaticFields_";

      /// <summary>
      /// This formatter keeps the default FormatVisited, so a Type that was already written, or one
      /// reached past the size limit, appears only as the type-and-hash stub.
      /// </summary>
      public TypeJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is Type;
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         visitedObjects.Add(obj);

         var type = (Type)obj;
         result.Append("{");
         // The type name is stored under "Type_FullName" rather than the _Type_ key, since the
         // object's own type would be System.Type or a subclass of it.
         Json.AppendProperty(result, "Type_FullName", type.FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");

         #region Dump all public static properties.

         // This literal key is the same text as StaticPropertiesName.
         result.Append("\"_StaticProperties_\":{");
         var staticPropertyInfoCollection = type.GetProperties(BindingFlags.Public | BindingFlags.Static);
         foreach (var pi in staticPropertyInfoCollection)
         {
            // Write-only static properties are skipped entirely, so they get neither a key nor a
            // value.
            if (!pi.CanRead)
            {
               continue;
            }

            result.Append("\"" + Json.EscapeJsonPropertyName(pi.Name) + "\":");

            string substitute;
            // The substitute text is appended as it is, so it must already be valid JSON.
            if (BaseFormatter.ShouldReplace(type, pi.Name, out substitute))
            {
               result.Append(substitute);
            }
            else
            {
               // Static getters run with a null target. A getter that throws records the exception
               // object as the value.
               object value;
               try
               {
                  // A static getter runs with a null target. The exception it throws, if any, is
                  // kept as the value and formatted like any other object.
                  value = pi.GetValue(null);
               }
               catch (Exception e)
               {
                  value = e;
               }
               // The depth passed on is not reduced here, so static members are written at the
               // same remaining depth as the type itself.
               BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft);
            }
            result.Append(",");
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         // The Replace just above looks only at the final character. When no property was written,
         // that character is '{', nothing is removed, and the section reads {}.
         result.Append("},");

         #endregion


         #region Dump all public static fields.

         result.Append("\"_StaticFields_\":{");
         // Public static fields are read with a null target, and the same substitution rule as for
         // properties applies to them.
         var fieldInfoCollection = type.GetFields(BindingFlags.Public | BindingFlags.Static);
         foreach (var fi in fieldInfoCollection)
         {
            result.Append("\"" + Json.EscapeJsonPropertyName(fi.Name) + "\":");

            string substitute;
            if (BaseFormatter.ShouldReplace(type, fi.Name, out substitute))
            {
               result.Append(substitute);
            }
            else
            {
               BaseFormatter.Format(fi.GetValue(null), result, visitedObjects, traverseDepthLeft);
            }
            result.Append(",");
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         result.Append("}");

         #endregion

         // Closes the object that was opened with the Type_FullName entry.
         result.Append("}");
      }
   }

   /// <summary>
   /// Custom formatter for Assemblies
   /// </summary>
   class AssemblyJsonFormatter : CustomJsonFormatterBase
   {
      public AssemblyJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         // May contain code and Location properties.
         // Dumping any of them leads to enormous longs and crazy sizes of the written text.
         return obj is Assembly;
      }

      /// <summary>
      /// An assembly is always written with its name and code base, even when it is already
      /// visited, because this output never recurses into its members.
      /// </summary>
      public override void FormatVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         FormatNotVisited(obj, result, visitedObjects, traverseDepthLeft);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, obj.GetType().FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");

         // FullName is escaped before it is placed in quotes, because it contains characters such
         // as commas and '=' along with any text from the assembly's metadata.
         result.Append("\"FullName\":\"" + Json.EscapeJsonValue(((Assembly)obj).FullName) + "\",");

         try // Assembly.CodeBase may throw exception if the Assemblt is generated dynamically, at runtime. The CodeBase exists only in assemblies that are load from disc.
         {
            result.Append("\"CodeBase\":\"" + Json.EscapeJsonValue(((Assembly)obj).CodeBase) + "\"");
         }
         catch { } // nothing to do here

         result.Append("}");
      }
   }

   /// <summary>
   /// Custom formatter for HttpRequestMessage.
   /// </summary>
   class HttpRequestMessageJsonFormatter : CustomJsonFormatterBase
   {
      public HttpRequestMessageJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is HttpRequestMessage;
      }

      /// <summary>
      /// Writes an object with two keys: FormattedHttpMessage, holding the request as raw HTTP
      /// text, and HttpRequestMessage, holding a reflection dump of its public properties.
      /// </summary>
      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         var httpRequestMessage = (HttpRequestMessage)obj;
         visitedObjects.Add(obj);

         var httpRequestMessageAsStr = string.Format("{0} {1} HTTP/{2}\r\n", httpRequestMessage.Method.Method,
            httpRequestMessage.RequestUri, httpRequestMessage.Version) +
            "Host: " + httpRequestMessage.RequestUri.Host +
            (httpRequestMessage.RequestUri.IsDefaultPort ? "" : string.Format(":{0}",httpRequestMessage.RequestUri.Port)) + "\r\n" +
            string.Format("{0}", httpRequestMessage.Headers) +
            string.Format("{0}", httpRequestMessage.Content?.Headers) +
            "\r\n" +
            httpRequestMessage.Content?.ReadAsStringAsync().Result;

         result.Append("{");

         result.Append("\"FormattedHttpMessage\":\"" + Json.EscapeJsonValue(httpRequestMessageAsStr) + "\",");
         result.Append("\"HttpRequestMessage\":");

         Type type = obj.GetType();
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, type.FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");
         // GetProperties returns only public instance properties. Indexers are skipped because
         // they cannot be read without arguments.
         foreach (PropertyInfo pi in type.GetProperties())
         {
            if (pi.CanRead && pi.GetIndexParameters().Length == 0)
            {
               object value;
               try
               {
                  // A getter that throws does not stop the dump; its exception is recorded as that
                  // property's value.
                  value = pi.GetValue(obj, null);
               }
               catch (Exception e)
               {
                  value = e;
               }
               result.Append("\"" + pi.Name + "\":");

               string substitute;
               if (BaseFormatter.ShouldReplace(type, pi.Name, out substitute))
               {
                  result.Append(substitute);
               }
               else
               {
                  // Nested values use the same depth as the message itself.
                  BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft);
               }
               result.Append(",");
            }
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         result.Append("}");

         result.Append("}");
      }
   }

   /// <summary>
   /// Custom formatter for HttpResponseMessage.
   /// </summary>
   class HttpResponseMessageJsonFormatter : CustomJsonFormatterBase
   {
      public HttpResponseMessageJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is HttpResponseMessage;
      }

      /// <summary>
      /// Fully unpacks a gzip byte array and decodes the result as UTF-8 text.
      /// </summary>
      private static string DecompressGzippedResponseContent(byte[] bytes)
      {
         using (var memoryStream = new MemoryStream(bytes))
         using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
         using (var outputMemoryStream = new MemoryStream())
         {
            gZipStream.CopyTo(outputMemoryStream);
            var decompressedBytes = outputMemoryStream.ToArray();
            var decompressedResult = Encoding.UTF8.GetString(decompressedBytes);

            return decompressedResult;
         }
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         var httpResponseMessage = (HttpResponseMessage)obj;
         visitedObjects.Add(obj);

         // This first read gives the body as text. When Content is null, the ?? fallback leaves an
         // empty string.
         var responseContent = httpResponseMessage.Content?.ReadAsStringAsync().Result ?? "";
         var responseHeaders = $"{httpResponseMessage.Content?.Headers}";

         // If the response is compressed don't display it in a readable format, but decompress it first.
         if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers.ContentEncoding.Contains("gzip"))
         {
            // A gzip-encoded body is read again as bytes and unpacked, so the log shows readable
            // text instead of compressed bytes.
            responseContent = DecompressGzippedResponseContent(httpResponseMessage.Content?.ReadAsByteArrayAsync().Result);

            // Remove the gzip content encoding from the list of headers, since the response is being decompressed and not gzipped anymore.
            responseHeaders = responseHeaders.Replace("Content-Encoding: gzip\r\n", "");
         }

         // The {1:D} specifier writes the status code as a number, so a response might start
         // "HTTP/1.1 404 Not Found\r\n" before the headers, a blank line and the body.
         var httpResponseMessageAsStr = string.Format("HTTP/{0} {1:D} {2}\r\n", httpResponseMessage.Version, httpResponseMessage.StatusCode,
                  httpResponseMessage.ReasonPhrase) +
                  $"{httpResponseMessage.Headers}" +
                  $"{responseHeaders}" +
                  "\r\n" +
                  responseContent;

         result.Append("{");

         result.Append("\"FormattedHttpMessage\":\"" + Json.EscapeJsonValue(httpResponseMessageAsStr) + "\",");
         result.Append("\"HttpResponseMessage\":");

         Type type = obj.GetType();
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, type.FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");
         // Writes the same public-property dump as the request formatter, with the same handling
         // of throwing getters and substitutes.
         foreach (PropertyInfo pi in type.GetProperties())
         {
            if (pi.CanRead && pi.GetIndexParameters().Length == 0)
            {
               object value;
               try
               {
                  value = pi.GetValue(obj, null);
               }
               catch (Exception e)
               {
                  value = e;
               }
               result.Append("\"" + pi.Name + "\":");

               string substitute;
               if (BaseFormatter.ShouldReplace(type, pi.Name, out substitute))
               {
                  result.Append(substitute);
               }
               else
               {
                  BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft);
               }
               result.Append(",");
            }
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         result.Append("}");

         result.Append("}");
      }
   }


   /// <summary>
   /// Custom formatter for IDictionary implementations.
   /// </summary>
   class DictionaryJsonFormatter : CustomJsonFormatterBase
   {
      private const string EntriesPropertyName = "Entries";

      public DictionaryJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is IDictionary;
      }

      /// <summary>
      /// Writes {"_Type_":"...","Entries":[{"Key":...,"Value":...},...]}. An empty dictionary ends
      /// as "Entries":[], because the final Replace finds '[' rather than a comma.
      /// </summary>
      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         visitedObjects.Add(obj);
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, obj.GetType().FullName);
         // NOTE: We don't want to add the HashCode to the dictionary object since it brings no value and leads to confusion.
         result.Append(",");

         result.Append("\"" + EntriesPropertyName + "\":[");
         // Iterating an IDictionary through the non-generic interface normally yields
         // DictionaryEntry items, which AsDictionaryEntry passes through.
         foreach (var entryObject in (IDictionary)obj)
         {
            var entry = AsDictionaryEntry(entryObject);

            result.Append("{\"Key\":");

            // Keys and values are formatted into fresh builders. Because Format measures the
            // builder it receives, each entry is checked against the size limit from zero rather
            // than against the output accumulated so far.
            var tmpKeyResult = new StringBuilder();
            BaseFormatter.Format(entry.Key, tmpKeyResult, visitedObjects, traverseDepthLeft);
            result.Append(tmpKeyResult);

            result.Append(",");
            result.Append("\"Value\":");

            string keyString = entry.Key as string;
            string substitute;
            // Only string keys can be substituted. The lookup uses the dictionary's own type
            // together with the key text, the same way a property name is used for other objects.
            if (keyString != null && BaseFormatter.ShouldReplace(obj.GetType(), keyString, out substitute))
            {
               result.Append(substitute);
            }
            else
            {
               var tmpValueResult = new StringBuilder();
               BaseFormatter.Format(entry.Value, tmpValueResult, visitedObjects, traverseDepthLeft);
               result.Append(tmpValueResult);
            }
            // Each entry is closed with "}," and the final comma is removed after the loop.
            result.Append("},");
         }

         // Remove the last comma and close the JSON array.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         result.Append("]");

         result.Append("}");
      }

      /// <summary>
      /// Returns the given object as an untyped DictionaryEntry.
      /// KeyValuePairs are converted; any other object yields an empty entry.
      /// </summary>
      /// <param name="entryObject"></param>
      private static DictionaryEntry AsDictionaryEntry(object entryObject)
      {
         // A DictionaryEntry is returned unchanged. An object that matches neither check yields
         // default(DictionaryEntry), whose Key and Value are both null.
         DictionaryEntry entry;
         if (entryObject is DictionaryEntry)
         {
            entry = (DictionaryEntry)entryObject;
         }
         else if (typeof(KeyValuePair<,>).IsAssignableFrom(entryObject.GetType()))
         {
            entry = new DictionaryEntry(entryObject.GetType().GetProperty("Key").GetValue(entryObject), entryObject.GetType().GetProperty("Value").GetValue(entryObject));
         }
         else
         {
            entry = default(DictionaryEntry);
         }
         return entry;
      }
   }

   /// <summary>
   /// Custom formatter for IEnumerable sets
   /// </summary>
   class EnumerableJsonFormatter : CustomJsonFormatterBase
   {
      public EnumerableJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         // Strings and dictionaries are also IEnumerable but are excluded here, so they are left
         // to their own formatters.
         return obj is IEnumerable && !(obj is string) && !(obj is IDictionary);
      }

      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         visitedObjects.Add(obj);
         result.Append("[");
         foreach (var o in (IEnumerable)obj)
         {
            // Each element is formatted into a fresh builder, so the size-limit test inside Format
            // sees only that element and not the whole array.
            var tmp = new StringBuilder();
            BaseFormatter.Format(o, tmp, visitedObjects, traverseDepthLeft);
            result.Append(tmp);
            result.Append(",");
         }

         // Remove the last comma and close the JSON array.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         // With no elements the final character is '[', nothing is removed, and the output is [].
         result.Append("]");
      }
   }

   /// <summary>
   /// Custom formatter for other complex types.
   /// </summary>
   class UniversalJsonFormatter : CustomJsonFormatterBase
   {
      // Used by the Format method to determine whether the additional buffer is in use.
      private bool _additionalBufferUsed = false;
      /// <summary>
      /// Types whose output has gone past the size limit, kept so that each type is reported only
      /// once for as long as this formatter instance lives.
      /// </summary>
      internal HashSet<Type> TypesThatExceededObjectSizeLimit = new HashSet<Type>();

      public UniversalJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      // Always returns true.
      public override bool CanFormat(object obj)
      {
         // This formatter accepts anything, so it is only useful as the last choice after the more
         // specific formatters.
         return true;
      }

      /// <summary>
      /// This is the only formatter here that passes traverseDepthLeft - 1 to its members, so depth
      /// is spent only when passing through general objects. Starting at 2, an object's members are
      /// formatted at 1, their members at 0, and an object reached at 0 is written as a stub.
      /// </summary>
      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         visitedObjects.Add(obj); // We do not want to format this object again, because that is done with the current pass.
         Type type = obj.GetType();

         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, type.FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");
         // Every readable public instance property without index parameters is written, with
         // getter exceptions recorded as values.
         foreach (PropertyInfo pi in type.GetProperties())
         {
            if (pi.CanRead && pi.GetIndexParameters().Length == 0)
            {
               object value;
               try
               {
                  value = pi.GetValue(obj, null);
               }
               catch (Exception e)
               {
                  value = e;
               }
               result.Append("\"" + pi.Name + "\":");

               string substitute;
               if (BaseFormatter.ShouldReplace(type, pi.Name, out substitute))
               {
                  result.Append(substitute);
               }
               else if (result.Length > FormattedObjectSizeLimit)
               {
                  // The size limit is exceeded: the first such property is formatted into a separate buffer,
                  // any further ones are formatted directly into the result.
                  if (!TypesThatExceededObjectSizeLimit.Contains(type))
                  {
                     // The info message is written only the first time a type passes the limit,
                     // because the set check above it stops any repeats.
                     TypesThatExceededObjectSizeLimit.Add(type);
                     CoreServiceFactory.CoreService.Diagnostics.WriteInfo($"Limit for log object size exceeded. Type [{type.FullName}] (or one of its referencers) does not have e proper log formatter.");
                  }

                  // If the additional buffer is being used some other property has reached the maximum size
                  if (_additionalBufferUsed)
                  {
                     // Add reference type objects to the visited objects to ignore them.
                     if (!(obj is ValueType)) { visitedObjects.Add(value); }
                     // An over-limit property found while the separate buffer is already in use is
                     // written straight into the current builder.
                     BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft - 1);
                  }
                  else
                  {
                     // The flag is an instance field, so it is shared by every nested call that
                     // goes through this formatter during the pass. It is cleared again once the
                     // separate buffer has been appended.
                     _additionalBufferUsed = true;
                     var tmpPropertyResult = new StringBuilder();
                     // The value is formatted into an empty builder, so the size check inside
                     // Format starts from zero for this value.
                     BaseFormatter.Format(value, tmpPropertyResult, visitedObjects, traverseDepthLeft - 1);
                     result.Append(tmpPropertyResult);
                     _additionalBufferUsed = false;
                  }
               }
               else
               {
                  // Under the limit, the value is written straight into the current builder at one
                  // less depth.
                  BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft - 1);
               }
               result.Append(",");
            }
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         // An object with no readable properties ends with ',' after the hash entry; that comma is
         // removed here, leaving just the type and hash.
         result.Append("}");
      }
   }

   /// <summary>
   /// Custom formatter PowerShell module info objects.
   /// </summary>
   class PsModuleInfoJsonFormatter : CustomJsonFormatterBase
   {
      public PsModuleInfoJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is PSModuleInfo;
      }

      /// <summary>
      /// Builds the same property dump as the universal formatter, but keeps the depth unchanged
      /// and shortens RequiredModules.
      /// </summary>
      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         visitedObjects.Add(obj); // We do not want to format this object again, because that is done with the current pass.
         Type type = obj.GetType();

         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, type.FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");
         foreach (PropertyInfo pi in type.GetProperties())
         {
            if (pi.CanRead && pi.GetIndexParameters().Length == 0)
            {
               object value;
               try
               {
                  value = pi.GetValue(obj, null);
               }
               catch (Exception e)
               {
                  value = e;
               }
               result.Append("\"" + pi.Name + "\":");

               string substitute;
               if (BaseFormatter.ShouldReplace(type, pi.Name, out substitute))
               {
                  result.Append(substitute);
               }
               else
               {
                  // The RequiredModules value is replaced by the sequence of its modules' names,
                  // so only those names are written instead of full module objects. When the
                  // collection is null, the value stays null.
                  if (pi.Name == "RequiredModules")
                  {
                     // Only the names of the required modules are formatted.
                     value = ((ReadOnlyCollection<PSModuleInfo>)value)?.Select(info => info.Name);
                  }

                  BaseFormatter.Format(value, result, visitedObjects, traverseDepthLeft);
               }
               result.Append(",");
            }
         }

         // Remove the last comma and close the JSON object.
         result.Replace(",", string.Empty, result.Length - 1, 1);
         result.Append("}");
      }
   }


   /// <summary>
   /// Custom formatter for StringWrapper object. 
   /// Identical to the UniversalJsonFormatter, but with the String field added.
   /// </summary>
   class StringWrapperJsonFormatter : CustomJsonFormatterBase
   {
      public StringWrapperJsonFormatter(JsonFormatter baseFormatter)
         : base(baseFormatter)
      {
      }

      public override bool CanFormat(object obj)
      {
         return obj is StringWrapper;
      }

      /// <summary>
      /// Writes the type, the hash and the wrapped String as fixed entries, then formats
      /// ExtendedInfo through BaseFormatter at the same depth. No other member of the wrapper is
      /// written.
      /// </summary>
      public override void FormatNotVisited(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         var stringWrapper = (StringWrapper)obj;
         result.Append("{");
         Json.AppendProperty(result, TypePropertyName, obj.GetType().FullName);
         result.Append(",");
         Json.AppendProperty(result, HashCodePropertyName, obj.GetHashCode().ToString());
         result.Append(",");
         // AppendProperty writes the wrapped text as a single value under the key "String".
         Json.AppendProperty(result, "String", stringWrapper.String);
         result.Append(",");
         result.Append("\"ExtendedInfo\":");
         BaseFormatter.Format(stringWrapper.ExtendedInfo, result, visitedObjects, traverseDepthLeft);
         result.Append("}");
      }
   }


   /// <summary>
   /// Listens for event sources as they are created and enables only those whose Guid appears in
   /// the list. The list is a field initializer, so it is already set when the base constructor
   /// runs and may report sources that existed earlier.
   /// </summary>
   internal class PowerCLIEventListener : EventListener
   {
      //
      // NOTE: Since EventListeners can be specific to the app process using it, we should keep the list of 
      // sources to subscribe to here.
      readonly Guid[] _eventSourcesToCollect = new[] 
      {
         new Guid("de0a2582-d8b0-4feb-9356-4f40d69867e5"), //"EtwEventSource_PowerCLI-Core-Operations"
         new Guid("bdd9a83e-1929-5482-0d73-2fe5e1c0e16d"), //"EtwEventSource_PowerCLI-Core-Authentication"
         new Guid("b71555b1-9566-5ce3-27f5-98405bbfde9d"), //"EtwEventSource_PowerCLI-Core-Configuration"
         new Guid("42c8027b-f048-58d2-537d-a4a9d5ee7038"), //"EtwEventSource_PowerCLI-Core-OperatonContext"
         new Guid("5f302add-3825-520e-8fa0-627b206e2e7e"), //"EtwEventSource_PowerCLI-VimAutomation-Hcmds-CoreCmdlets"
         new Guid("b8e42167-0eb2-5e39-97b5-acaca593d3a2"), //"EtwEventSource_PowerCLI-Vds-Commands"
         new Guid("a771ec4a-7260-59ce-0475-db257437ed8c"), //"EtwEventSource_PowerCLI-Vds-Models"
         new Guid("a9f9e4e1-0cf5-5005-b530-3d37959d5e84"), //"EtwEventSource_PowerCLI-VimAutomation-Nsx"
         new Guid("3763dc7e-7046-5576-9041-5616e21cc2cf"), //"EtwEventSource_PowerCLI-Desiredstateservice-Main"
         new Guid("e03c0352-f9c9-56ff-0ea7-b94ba8cabc6b"), //"EtwEventSource_PowerCLI-Desiredstateservice-Service"
         new Guid("066c0e27-a02d-5a98-9a4d-078cc3b1a896"), //"EtwEventSource_PowerCLI-VimAutomation-Vai-Cmdlets"
         new Guid("fd36452f-9f2b-5850-d212-6c436231e3dc"), //"EtwEventSource_PowerCLI-VimAutomation-Spbm"
         new Guid("71cddde3-cf58-52d5-094f-927828a09337"), //"EtwEventSource_PowerCLI-VimAutomation-Storage"
         new Guid("18579866-5c03-5954-91ff-bdc63681458c"), //"EtwEventSource_PowerCLI-Ceip-FinalMessageCommandsExecutor"
         new Guid("c651f5f6-1c0d-492e-8ae1-b4efd7c9d503"), //"EvteTo-DynamicEtwEventSource_PowerCLI" 
      };

      /// <summary>
      /// Looks up the diagnostic service on every access and casts it to DiagnosticServiceImpl, so
      /// it fails with a cast error if any other implementation is registered.
      /// </summary>
      protected static DiagnosticServiceImpl Diagnostics => (DiagnosticServiceImpl)CoreServiceFactory.CoreService.Diagnostics;

      protected override void OnEventSourceCreated(EventSource eventSource)
      {
         base.OnEventSourceCreated(eventSource);

         if (ShouldSubscribeTo(eventSource))
         {
            // Enabling at EventLevel.LogAlways means events of every level are delivered from the
            // chosen source.
            EnableEvents(eventSource, EventLevel.LogAlways);
         }
      }

      bool ShouldSubscribeTo(EventSource eventSource)
      {
         // Sources are matched by Guid only, never by name. Every source that is seen, subscribed
         // or not, leads to one info message.
         var subscribeTo = _eventSourcesToCollect.Any(eventSourceGuid => eventSource.Guid == eventSourceGuid);
         //
         // NOTE: we use EventSource here only for logging, not for controlling the logic of the operation!  This way we 
         // are not strictly bound to the Etw event source, which we may even decide to avoid referencing completely.
         //
         Diagnostics.WriteInfo((subscribeTo ? "Subscribed to" : "Ignored") + " available event source: " + eventSource.Name, eventSource);
         return subscribeTo;
      }

      protected override void OnEventWritten(EventWrittenEventArgs eventData)
      {
         // Every event from an enabled source is handed to the diagnostic service as it arrives.
         Diagnostics.WriteEvent(eventData);
      }

      public override void Dispose()
      {
         // Events are disabled on every source currently present, including sources this listener
         // never enabled, before the base class is disposed.
         foreach (var eventSource in EventSource.GetSources())
         {
            DisableEvents(eventSource);
         }
         base.Dispose();
      }
   }
}
