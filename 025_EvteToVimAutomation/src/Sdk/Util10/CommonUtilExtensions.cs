/*
 * Exposes the CommonUtil collection, string and SecureString helpers as extension methods, each
 * passing its arguments unchanged to the CommonUtil method of the same name. EqualsIgnoreCase is
 * the one method with its own body, built on string.Equals.
 */
using System.Collections;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   /// <summary>
   /// The CommonUtil helpers that callers use in extension form.
   /// </summary>
   public static class CommonUtilExtensions
   {
      public static bool HasValue(this IEnumerable collection) => CommonUtil.HasValue(collection);

      public static bool IsEmpty(this IEnumerable collection) => CommonUtil.IsEmpty(collection);

      /// <summary>
      /// Uses an ordinal comparison that ignores case, so culture rules play no part. "Abc" and
      /// "aBC" are equal, two nulls are equal, and a null never equals a string.
      /// </summary>
      public static bool EqualsIgnoreCase(this string str, string other) => string.Equals(str, other, System.StringComparison.OrdinalIgnoreCase);

      public static string ConvertSecureStringToString(this System.Security.SecureString secureString) => CommonUtil.ConvertSecureStringToString(secureString);

      public static System.Security.SecureString ConvertStringToSecureString(this string str) => CommonUtil.ConvertStringToSecureString(str);

      public static T[] CollectStreamToArray<T>(this IEnumerable<T> collection) => CommonUtil.CollectStreamToArray(collection);

      /// <summary>
      /// Here TargetType must derive from BaseType. UpcastList and UpcastStream below require the
      /// reverse, with BaseType deriving from TargetType.
      /// </summary>
      public static List<TargetType> DowncastList<BaseType, TargetType>(this IEnumerable<BaseType> objectList) where TargetType : BaseType
         => CommonUtil.DowncastList<BaseType, TargetType>(objectList);

      public static List<TargetType> UpcastList<BaseType, TargetType>(this IEnumerable<BaseType> objectList) where BaseType : TargetType
         => CommonUtil.UpcastList<BaseType, TargetType>(objectList);

      public static IEnumerable<TargetType> UpcastStream<BaseType, TargetType>(this IEnumerable<BaseType> objectList) where BaseType : TargetType
         => CommonUtil.UpcastStream<BaseType, TargetType>(objectList);
   }
}
