/*
 * Treats DateTime.MinValue as an unset date and returns null for it. Other values pass through
 * unchanged.
 */
using System;

namespace EvteTo.Mirage.Types.Utils
{
   public static class DateTimeUtils
   {
      public static DateTime? ToNullableDateTime(DateTime datetime)
      {
         if (datetime == DateTime.MinValue)
            return null;

         return datetime;
      }
   }
}
