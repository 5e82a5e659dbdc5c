/*
 * Validates password arguments against a regular expression built once in the constructor from the
 * requested rules: a minimum length and at least one lower-case letter, capital, digit or special
 * character. PowerShell calls ValidateElement for each argument element, and each value is reduced
 * to a string and matched. A mismatch throws ValidationMetadataException, whose message lists the
 * rules that were turned on.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management.Automation;
using System.Text;
using System.Text.RegularExpressions;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class PasswordValidationAttribute : ValidateEnumeratedArgumentsAttribute
   {
      private readonly bool _capitalLetter;
      private readonly int _minLength;
      private readonly bool _lowerCaseLetter;
      private readonly bool _number;
      private readonly bool _specialCharacter;
      private string _validationPattern;
      private string _errorMessage;

      public PasswordValidationAttribute(int minLength, bool capitalLetter, bool lowerCaseLetter, bool number,
                                         bool specialCharacter)
      {
         _capitalLetter = capitalLetter;
         _minLength = minLength;
         _lowerCaseLetter = lowerCaseLetter;
         _number = number;
         _specialCharacter = specialCharacter;
         InitializeValidatingRegexAndErrorMessage();
      }

      /// <summary>
      /// Internal method created for code coverage testing purposes - the Validate method is protected
      /// </summary>
      internal void InternalValidate(object o, EngineIntrinsics engineIntrinsics)
      {
         Validate(o, engineIntrinsics);
      }

      protected override void ValidateElement(object element)
      {
         IEnumerable elementsToValidate = null;
         // Strings are checked before IEnumerable, because a string is itself enumerable and would
         // otherwise be validated one character at a time. Other sequences are flattened one
         // level.
         if (element is string)
         {
            elementsToValidate = new[] { element };
         }
         else if (element is IEnumerable)
         {
            elementsToValidate = element as IEnumerable;
         }
         else
         {
            elementsToValidate = new[] { element };
         }

         foreach (var elementToValidate in elementsToValidate)
         {
            // A PSObject wrapper is unwrapped, so the text of its base object is matched rather
            // than the wrapper's.
            var value = elementToValidate is PSObject
                           ? ((PSObject)elementToValidate).BaseObject.ToString()
                           : elementToValidate.ToString();
            ValidateValue(value);
         }
      }

      private void ValidateValue(string value)
      {
         // The message names the password, not its value, so the value stays out of errors and logs.
         if (!Regex.IsMatch(value, _validationPattern))
         {
            throw new ValidationMetadataException(string.Format(Strings.Core_PasswordValidationAttribute_ValueDoesNotMatch, "Password", _errorMessage));
         }
      }

      private void InitializeValidatingRegexAndErrorMessage()
      {
         var validationPatternBuilder = new StringBuilder();
         var validatingErrorMessageBuilder = new StringBuilder();
         validationPatternBuilder.Append("^");
         // Every pattern demands at least one character outside this set of control characters, so
         // an empty string or one made only of tabs fails even with no other rule. All lookaheads
         // start at position 0, and . does not match a line feed, so required characters must
         // appear before any line feed.
         validationPatternBuilder.Append("(?=.*[^\n\r\t\a\b\f\v\0])");
         if (_lowerCaseLetter)
         {
            validationPatternBuilder.Append("(?=.*[a-z])");
            validatingErrorMessageBuilder.Append(
                  Strings.Core_PasswordValidationAttribute_LowerCaseLetters);
         }
         if (_capitalLetter)
         {
            validationPatternBuilder.Append("(?=.*[A-Z])");
            validatingErrorMessageBuilder.Append(
                  Strings.Core_PasswordValidationAttribute_CapitalLetters);
         }
         if (_number)
         {
            validationPatternBuilder.Append("(?=.*[0-9])");
            validatingErrorMessageBuilder.Append(
                  Strings.Core_PasswordValidationAttribute_Numbers);
         }
         if (_specialCharacter)
         {
            validationPatternBuilder.Append(@"(?=.*[!\""#$\%&'\(\)\*\+,-\./:\<=\>\?@\[\\\]\^_`\{|\}\~;])");
            validatingErrorMessageBuilder.Append(
                  Strings.Core_PasswordValidationAttribute_SpecialCharacters);
         }
         // Length is checked with a .{n,} lookahead; for example, minLength 8 appends (?=.{8,}).
         // Because . stops at a line feed, characters after one do not count. A value of 0 or less
         // adds no length rule.
         if (_minLength > 0)
         {
            validationPatternBuilder.Append("(?=.{").Append(_minLength).Append(",})");
            validatingErrorMessageBuilder
                  .AppendFormat(Strings.Core_PasswordValidationAttribute_MinLength, _minLength);
         }
         _validationPattern = validationPatternBuilder.ToString();
         // Trailing commas are trimmed from the assembled message so it does not end in a
         // separator. With no rules enabled, the message is empty.
         _errorMessage = validatingErrorMessageBuilder.ToString().TrimEnd(',');
      }
   }
}
