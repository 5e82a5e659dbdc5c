/*
 * Converts Unix millisecond timestamps to UTC DateTime values and flattens paged API results into
 * one lazily enumerated sequence. UnwindApiPages maps each ApiPage into a page count and content
 * list, giving a count only when the page reports itself as paged. UnwindPages then asks for page
 * 0, 1, 2 and so on until that count is reached.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api
{
   class ApiUtil
   {
      private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

      public static DateTime FromUnixTimeMiliseconds(long unixTimeMs)
      {
         return epoch.AddMilliseconds(unixTimeMs);
      }

      public static IEnumerable<T> UnwindApiPages<T>(Func<int, ApiPage<T>> nextPage)
      {
         if (nextPage == null)
            throw new ArgumentNullException(nameof(nextPage));

         return UnwindPages(currentPage =>
         {
            var page = nextPage(currentPage);

            int? total = null;
            if (page.Pageable != null &&
               page.Pageable.Paged)
            {
               total = page.TotalPages;
            }

            return new Tuple<int?, IList<T>>(total, page.Content);
         });
      }

      public static IEnumerable<T> UnwindPages<T>(Func<int, Tuple<int?, IList<T>>> nextPage)
      {
         if (nextPage == null)
            throw new ArgumentNullException(nameof(nextPage));

         int i = 0;
         while (true)
         {
            var ret = nextPage(i);

            var accList = ret.Item2;
            var totalPages = ret.Item1;

            // A null content list ends enumeration, and no items from that page are yielded.
            if (accList == null) yield break;

            foreach (var item in accList)
               yield return item;

            if (totalPages != null)
            {
               // With TotalPages 3, pages 0, 1 and 2 are yielded. Then i becomes 3 and the loop
               // stops. A null count stops after page 0.
               if (++i >= totalPages) yield break;
               continue;
            }

            yield break;
         }
      }
   }
}
