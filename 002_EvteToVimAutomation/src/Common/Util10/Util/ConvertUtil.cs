using System;
using System.Linq;

namespace EvteTo.VimAutomation.Common.Util10.Util
{
   public static class ConvertUtil
   {
      /// <summary>
      /// Keeps each word's first character and lowercases the rest: "VIRTUAL_MACHINE" gives
      /// "VirtualMachine". Each segment must be non-empty; a leading, trailing or doubled
      /// underscore would index an empty string.
      /// </summary>
      public static string AllUpperToPascal(string allUpper)
      {
         if (string.IsNullOrEmpty(allUpper))
         {
            return allUpper;
         }

         return string.Join("",
            allUpper.Split('_').Select(word => word[0] + word.Substring(1).ToLowerInvariant()));
      }

      /// <summary>
      /// Converts the text representation of the name of a constant
      /// to an object of an enumerated type.
      /// </summary>
      public static TEnum StringToEnum<TEnum>(this string str) where TEnum : struct
      {
         TEnum result;
         // Case-insensitive; a null or unrecognised name yields default(TEnum) instead of
         // throwing, indistinguishable from the zero value.
         var converted = Enum.TryParse(str, ignoreCase: true, result: out result);
         return converted ? result : default(TEnum);
      }

      public static TEnum? StringToEnumNullable<TEnum>(this string str) where TEnum : struct
      {
         // Only null maps to null; an unrecognised string still maps to default(TEnum).
         return str == null ? (TEnum?)null : StringToEnum<TEnum>(str);
      }

      /// <summary>
      /// Converts the constant to string using all uppercase.
      /// </summary>
      public static string EnumToString<TEnum>(TEnum enumValue)
      {
         // Pairs with StringToEnum, whose case-insensitive parse reads these names back.
         return enumValue.ToString().ToUpperInvariant();
      }
   }
}
