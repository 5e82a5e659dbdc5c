/*
 * Turns arbitrary objects into JSON text for diagnostic logs. The constructor uses reflection over
 * its own assembly to find the concrete formatters and member filters it will use. Format sends
 * each object to the first concrete formatter that claims it, or else to the universal fallback.
 * All of them share one output buffer, one visited-object set and a depth budget. ShouldReplace
 * reports members hidden by filters, and the static helpers build escaped name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using IObjectFormatter = EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics.IObjectFormatter;


namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   internal class JsonFormatter : IObjectFormatter
   {
      private List<ICustomObjectFormatter> ConcreteFormatters { get; }
      private ICustomObjectFormatter UniversalFormatter { get; set; }

      private List<IMemberFilter> Filters { get; }

      /// <summary>
      /// Each top-level call starts a fresh buffer and visited set, so cycle tracking spans only
      /// this call.
      /// </summary>
      public string Format(object obj, int maxDataObjectTraverseDepth)
      {
         var result = new StringBuilder();
         var visitedObjects = new HashSet<object>();
         Format(obj, result, visitedObjects, maxDataObjectTraverseDepth);
         return result.ToString();
      }


      public JsonFormatter()
      {
         ConcreteFormatters = new List<ICustomObjectFormatter>();

         // Search for the formatters known to the current assembly and instantiate them
         foreach (var formatterType in GetType().Assembly.GetTypes())
         {
            if (formatterType == typeof (UniversalJsonFormatter))
            {
               continue;
            }

            // Only direct subclasses of CustomJsonFormatterBase are picked up, and each needs a
            // constructor that receives this JsonFormatter instance.
            if (formatterType.BaseType == typeof (CustomJsonFormatterBase))
            {
               var formatterConstructor =
                  formatterType.GetConstructor(new[] {typeof (JsonFormatter)});

               if (formatterConstructor != null)
               {
                  var concreteFormatter =
                     (ICustomObjectFormatter)formatterConstructor.Invoke(new object[] {this});

                  ConcreteFormatters.Add(concreteFormatter);
               }
               else
               {
                  CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Could not instantiate concrete formatter: " + formatterType.FullName);
               }
            }
         }

         UniversalFormatter = new UniversalJsonFormatter(this);

         Filters = new List<IMemberFilter>();
         // Any type here that implements IMemberFilter and has a parameterless constructor is
         // instantiated, including the filter classes such as SensitiveInfoFilter.
         foreach (var filter in GetType().Assembly.GetTypes())
         {
            if (filter.GetInterfaces().Contains(typeof(IMemberFilter)))
            {
               var filterConstructor =
                  filter.GetConstructor(Type.EmptyTypes);

               if (filterConstructor != null)
               {
                  var filterInst =
                     (IMemberFilter)filterConstructor.Invoke(null);

                  Filters.Add(filterInst);
               }
               else
               {
                  CoreServiceFactory.CoreService.Diagnostics.WriteInfo($"Could not instantiate log filter: {filter.FullName}");
               }
            }
         }
      }

      public void AddFormatter(ICustomObjectFormatter customFormatter)
      {
         if (customFormatter == null)
         {
            throw new ArgumentNullException(nameof(customFormatter));
         }

         // Duplicates by equality are ignored, and new formatters go last, so the discovered ones
         // keep priority.
         if (!ConcreteFormatters.Contains(customFormatter))
         {
            ConcreteFormatters.Add(customFormatter);
         }
      }

      public void AddFilter(IMemberFilter filter)
      {
         if (filter == null)
         {
            throw new ArgumentNullException(nameof(filter));
         }

         if (!Filters.Contains(filter))
         {
            Filters.Add(filter);
         }
      }

      public bool ShouldReplace(System.Type objectType, string memberName, out string replaceWithValue)
      {
         bool skip = false;
         replaceWithValue = null;
         try
         {
            // The first matching filter wins: for member Password, SensitiveInfoFilter matches,
            // and the replacement is a quoted string naming that filter's full type name.
            var filter = Filters.FirstOrDefault(filter => filter.ShouldFilter(objectType, memberName));

            replaceWithValue = filter == null ? null : $"\"<skipped by filter [{filter.GetType().FullName}]>\"";
            skip = filter != null;
         }
         catch
         {
            // Don't fail because of filtering.
         }

         // If a filter throws, for example SensitiveInfoFilter on a null member name, this returns
         // false with a null replacement, even if a later filter would match.
         return skip;
      }

      public void Format(object obj, StringBuilder result, HashSet<object> visitedObjects, int traverseDepthLeft)
      {
         if (obj == null)
         {
            result.Append("null");
            return;
         }

         // Several matches are only logged, and the first one still formats the object.
         if (ConcreteFormatters.Count(f => f.CanFormat(obj)) > 1)
         {
            CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Several formatters found that can format object of type: " + obj.GetType().FullName);
         }

         var formatter = ConcreteFormatters.FirstOrDefault(f => f.CanFormat(obj));
         if (formatter != null)
         {
            formatter.Format(obj, result, visitedObjects, traverseDepthLeft);
            // Do not remember visited objects we know a concrete way to format
            if (!(obj is ValueType) && !visitedObjects.Contains(obj))
            {
               // Reference objects are recorded only after their concrete output is written, and
               // value types are never added.
               visitedObjects.Add(obj);
            }
         }
         else
         {
            // Objects that no concrete formatter claims go to the fallback with the same visited
            // set and remaining depth.
            UniversalFormatter.Format(obj, result, visitedObjects, traverseDepthLeft);
         }
      }

      internal static void AppendProperty(StringBuilder buffer, string name, string value)
      {
         // Writes one quoted name and one quoted value with no separator; a null value becomes an
         // empty string, because StringBuilder treats null as empty.
         buffer.Append("\"" + EscapeJsonPropertyName(name) + "\":\"" + EscapeJsonValue(value) + "\"");
      }

      /// <summary>
      /// Escapes characters in json property name.
      /// </summary>
      internal static string EscapeJsonPropertyName(string jsonPropertyName)
      {
         var escapedJsonValue = new StringBuilder(jsonPropertyName);

         /* Here is a bit wider range but used as function which can be modified to meet certain restrictions.
          */
         foreach (var ch in jsonPropertyName)
         {
            if (!char.IsLetterOrDigit(ch))
            {
               // Replace swaps every occurrence at once, so "first-name.x" becomes "first_name_x".
               escapedJsonValue.Replace(ch, '_');
            }
         }

         // the json property should start with a letter (or undescore)
         if(!char.IsLetter(escapedJsonValue[0]))
         {
            // A leading digit or underscore is overwritten, so "1st-name" ends as "_st_name". An
            // empty name throws here, since index 0 does not exist.
            escapedJsonValue[0] = '_';
         }

         return escapedJsonValue.ToString();
      }

      /// <summary>
      /// Escapes characters in json property values.
      /// https://www.json.org/
      /// </summary>
      internal static string EscapeJsonValue(string jsonValue)
      {
         var escapedJsonValue = new StringBuilder(jsonValue);
         // Backslashes are doubled first, so the backslashes that later replacements add are not
         // doubled again; tabs become four spaces before the control-character loop runs.
         escapedJsonValue.Replace(@"\", @"\\")
            .Replace("\"", @"\""")
            .Replace("/", @"\/")
            .Replace("\t", "    ");

         // Escape control characters
         for (char ch = (char)0; ch < 31; ch++)
         {
            escapedJsonValue.Replace($"{ch}", $"\\u{(int)ch:X4}");
         }


         return escapedJsonValue.ToString();
      }
   }
}
