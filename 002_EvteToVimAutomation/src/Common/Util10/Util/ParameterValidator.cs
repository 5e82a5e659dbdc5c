using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Common.Util10.Util
{
   public static class ParameterValidator
   {
      #region Public methods

      /// <summary>
      /// Validates a string for null or empty.
      /// </summary>
      /// <param name="value">String object that will be validated</param>
      /// <param name="parameterName">Name of the parameter for error reporting</param>
      public static void ValidateNotNullOrEmpty(string value, string parameterName)
      {
         // Whitespace-only strings pass.
         if (string.IsNullOrEmpty(value))
         {
            ThrowException(parameterName);
         }
      }

      /// <summary>
      /// Validates a list of objects for null or empty.
      /// </summary>
      /// <typeparam name="T">List items type</typeparam>
      /// <param name="value">List object that will be validated</param>
      /// <param name="parameterName">Name of the parameter for error reporting</param>
      public static void ValidateNotNullOrEmpty<T>(IList<T> value, string parameterName)
      {
         if (value == null || !value.Any())
         {
            ThrowException(parameterName);
         }
      }

      /// <summary>
      /// Validates an object for null, or a list object for null or empty.
      /// </summary>
      /// <typeparam name="T">Object type</typeparam>
      /// <param name="value">Object that will be validated</param>
      /// <param name="parameterName">Name of the parameter for error reporting</param>
      public static void ValidateNotNullOrEmpty<T>(T value, string parameterName)
      {
         // Only IList is checked for emptiness; other empty collections and any value type pass.
         if (value == null || (value as System.Collections.IList)?.Count == 0)
         {
            ThrowException(parameterName);
         }
      }

      /// <summary>
      /// Validates an email. See http://www.codeproject.com/Tips/492632/Email-Address-Validation-in-Cplusplus.
      /// </summary>
      /// <param name="email">Email that will be validated</param>
      public static void ValidateEmail(string email)
      {
         var expression = @"^[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]+$";
         var regex = new Regex(expression, RegexOptions.IgnoreCase);

         if (!regex.IsMatch(email))
         {
            throw new ArgumentException($"This is not a valid email");
         }
      }

      #endregion

      #region Private methtods

      private static void ThrowException(string parameterName)
      {
         // The message names the parameter, but the exception's ParamName is left unset.
         throw new ArgumentException(parameterName + " parameter is mandatory. Please specify value that is not null or empty.");
      }

      #endregion
   }
}
