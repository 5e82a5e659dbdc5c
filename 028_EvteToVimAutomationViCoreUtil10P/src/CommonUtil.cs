using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10Ps.Resources;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
   /// <summary>
   /// The Sdk helpers, plus filtering of object streams by name patterns. A null filter list keeps
   /// every object; with treatFilterAsWildcardPattern false the filters are compared literally.
   /// Matching ignores case.
   /// </summary>
   public class CommonUtil : Sdk.Util10Ps.CommonUtil
   {
      public static IEnumerable<T> FilterStream<T>(IEnumerable<T> stream, string propertyName,
         IEnumerable<string> filters, bool treatFilterAsWildcardPattern)
      {
         return FilterStream(stream, item => GetPropertyText(item, propertyName), filters, null, treatFilterAsWildcardPattern);
      }

      /// <summary>
      /// As FilterStream, and each filter that finds nothing is reported as ObjectNotFound.
      /// </summary>
      public static List<T> FilterCollectionReportNotFound<T>(IEnumerable<T> collection, string propertyName,
         IEnumerable<string> filters, bool treatFilterAsWildcardPattern)
      {
         return FilterStream(collection, item => GetPropertyText(item, propertyName), filters,
            filter => string.Format(Strings.Common_CommonUtil_FilterCollection_ObjectNotFound, filter),
            treatFilterAsWildcardPattern).ToList();
      }

      /// <summary>
      /// Keeps the objects whose selected text matches one of the filters. When notFoundMessage is
      /// given, each filter that matches nothing and holds no wildcard is reported with its message
      /// as a non-terminating ObjectNotFound error.
      /// </summary>
      public static IEnumerable<T> FilterStream<T>(IEnumerable<T> stream, Func<T, string> selector,
         IEnumerable<string> filters, Func<string, string> notFoundMessage, bool treatFilterAsWildcardPattern)
      {
         if (filters == null)
         {
            return stream;
         }
         var filterList = filters.ToList();
         var patterns = CreateMatcher(filterList, treatFilterAsWildcardPattern);
         var found = new bool[patterns.Count];
         var result = new List<T>();
         foreach (T item in stream)
         {
            string text = selector(item);
            bool isMatch = false;
            for (int i = 0; i < patterns.Count; i++)
            {
               if (text != null && patterns[i].IsMatch(text))
               {
                  found[i] = isMatch = true;
               }
            }
            if (isMatch)
            {
               result.Add(item);
            }
         }

         for (int i = 0; notFoundMessage != null && i < filterList.Count; i++)
         {
            if (!found[i] && !(treatFilterAsWildcardPattern && WildcardPattern.ContainsWildcardCharacters(filterList[i])))
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessErrorEnsureNonTerminating(new VimException(
                  "Common_CommonUtil_FilterCollection_ObjectNotFound", ErrorCategory.ObjectNotFound,
                  notFoundMessage(filterList[i]), targetObject: filterList[i]));
            }
         }
         return result;
      }

      private static string GetPropertyText(object item, string propertyName)
      {
         return item?.GetType().GetProperty(propertyName)?.GetValue(item)?.ToString();
      }
   }
}
