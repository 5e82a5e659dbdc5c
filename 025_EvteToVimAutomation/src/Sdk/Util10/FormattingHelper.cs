/*
 * Builds display text: a bracketed volume name, or a comma-separated list from any sequence.
 * NamesToString takes the Name of each NamedObject and passes the collected names to
 * EnumerableToString for joining.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public static class FormattingHelper
   {
      public static string GetVolumeName(string volumeName)
      {
         // A null or empty name gives "[Local]", and "ds1" gives "[ds1]".
         return string.IsNullOrEmpty(volumeName) ? "[Local]" : string.Format("[{0}]", volumeName);
      }

      public static string NamesToString(IEnumerable<NamedObject> objList)
      {
         List<string> names = new List<string>();
         foreach (NamedObject item in objList)
         {
            names.Add(item.Name);
         }

         return EnumerableToString(names);
      }

      public static string EnumerableToString(IEnumerable list)
      {
         StringBuilder sb = new StringBuilder();
         IEnumerator enumerator = list.GetEnumerator();

         string separator = ", ";
         bool isFirst = true;

         while (enumerator.MoveNext())
         {
            // Placeholder {1} holds the separator, which is empty before the first item, so a, b,
            // c gives "a, b, c" with nothing trailing; an empty sequence gives "".
            sb.AppendFormat("{1}{0}", enumerator.Current, isFirst ? "" : separator);
            isFirst = false;
         }

         return sb.ToString();
      }
   }
}
