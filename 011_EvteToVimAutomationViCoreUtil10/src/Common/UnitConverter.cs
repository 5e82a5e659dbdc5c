/*
 * Static helpers convert storage sizes between bytes, KB, MB and GB with a factor of 1024 per
 * step, and clock speeds between MHz and GHz with 1000. Nullable overloads pass null through and
 * otherwise delegate to the non-nullable versions, while the GB-to-integer conversions differ in
 * how they round.
 */
using System;

namespace EvteTo.VimAutomation.ViCore.Util10.Common
{
   public static class UnitConverter
   {
      public static decimal ConvertMBToGB(long valueMB)
      {
         // Widens to decimal so the long overload shares the decimal division, e.g. 2048 MB gives
         // 2 GB.
         return ConvertMBToGB(Convert.ToDecimal(valueMB));
      }

      public static decimal ConvertMBToGB(decimal valueMB)
      {
         return valueMB / (1024);
      }

      public static decimal? ConvertMBToGB(long? valueMB)
      {
         decimal? result = null;
         if (valueMB.HasValue)
         {
            result = ConvertMBToGB(valueMB.Value);
         }
         return result;
      }

      public static decimal? ConvertMBToGB(decimal? valueMB)
      {
         decimal? result = null;
         if (valueMB.HasValue)
         {
            result = ConvertMBToGB(valueMB.Value);
         }
         return result;
      }

      public static long ConvertGBToMB(decimal valueGB)
      {
         // Convert.ToInt64 rounds to nearest with ties to even, so 0.0005 GB (0.512 MB) becomes 1
         // MB.
         return Convert.ToInt64((valueGB * 1024));
      }

      public static long? ConvertGBToMB(decimal? valueGB)
      {
         long? result = null;
         if (valueGB.HasValue)
         {
            result = ConvertGBToMB(valueGB.Value);
         }
         return result;
      }

      public static decimal ConvertKBToGB(long valueKB)
      {
         return Convert.ToDecimal(valueKB) / (1024 * 1024);
      }

      public static long ConvertGBToKB(decimal valueGB)
      {
         return Convert.ToInt64(Convert.ToDecimal(valueGB) * 1024 * 1024);
      }

      public static decimal ConvertByteToGB(long valueByte)
      {
         return Convert.ToDecimal(valueByte) / (1024 * 1024 * 1024);
      }

      public static decimal ConvertByteToMB(long valueByte)
      {
         return Convert.ToDecimal(valueByte) / (1024 * 1024);
      }

      public static long ConvertGigabyteToIntMegabyte(decimal gb)
      {
         // Rounds up instead, so any fraction of a megabyte counts as a whole one: 0.0001 GB gives
         // 1 MB.
         return (long)Math.Ceiling(gb * 1024);
      }

      public static long ConvertGigaherzToIntMegaherz(double gHz)
      {
         return (long)Math.Ceiling(gHz * 1000);
      }

      public static double? ConvertMhzToGhz(long? mhz)
      {
        // Null stays null and zero returns 0 through the cast; otherwise 2400 MHz gives 2.4 GHz.
        return mhz.HasValue && mhz != 0 ? (mhz/1000.0) : (double?)mhz;
      }

      public static decimal ConvertMBToKB(decimal mb)
      {
         return mb * 1024;
      }
   }
}
