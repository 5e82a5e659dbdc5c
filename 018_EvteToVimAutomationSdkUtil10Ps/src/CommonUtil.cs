using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Reflection;
using System.Security;
using V1Util = EvteTo.VimAutomation.Sdk.Util10;
using V1Types = EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps
{
   using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;

   public class CommonUtil : V1Util.CommonUtil
   {
      /// <summary>
      /// Creates a list of <see cref="WildcardPattern"/> objects from list of filter
      /// strings. If the filterList is not empty - every string in it
      /// is escaped, if it is not a distinguished name.
      /// </summary>
      /// <param name="filterList">
      /// List of filter strings.
      /// </param>
      /// <returns>
      /// A new list of <see cref="WildcardPattern"/> objects constructed by the 
      /// input strings escaped if they are not distinguished names.
      /// </returns>
      public static List<WildcardPattern> CreateMatcher(IEnumerable<string> filterList)
      {
         // Copied to a list so it can be enumerated twice: once by IsUid and once to build
         // patterns.
         var filters = filterList != null ? new List<string>(filterList) : null;
         // Filters are escaped only when every one is a distinguished name; an empty or null list
         // counts as not, so its entries stay wildcards.
         return CreateMatcher(filters, !IsUid(filters));
      }

      /// <summary>
      /// Creates a list of <see cref="WildcardPattern"/> objects from specified filters.
      /// If treatFilterAsWildcardPattern flag is set the filters are assumed to be wildcard
      /// patterns and are used as is, otherwise they are escaped.
      /// </summary>
      /// <param name="filterList">
      /// List of filter strings.
      /// </param>
      /// <param name="treatFilterAsWildcardPattern">
      /// Flag which indicates if the filters should be treated as wildcard patterns.
      /// </param>
      /// <returns>
      /// A new list of <see cref="WildcardPattern"/> objects constructed by the 
      /// input strings escaped if treatFilterAsWildcardPattern flag is not set to true.
      /// </returns>
      public static List<WildcardPattern> CreateMatcher(
         IEnumerable<string> filterList,
         bool treatFilterAsWildcardPattern)
      {
         List<WildcardPattern> wpatternList = null;

         // A null filter list yields null, which MatchAny treats as "match everything"; an empty
         // list yields an empty list, which matches nothing.
         if(filterList != null)
         {
            wpatternList = new List<WildcardPattern>();
            foreach(string filter in filterList)
            {
               string pattern = treatFilterAsWildcardPattern ? filter : WildcardPattern.Escape(filter);
               wpatternList.Add(SafeCreatePattern(pattern));
            }
         }
         return wpatternList;
      }

      /// <summary>
      /// Interprets the pattern as a case-insensitive wildcard pattern. If the pattern
      /// is not a valid wildcard pattern it is escaped, so that an exact comparison
      /// is performed.
      /// </summary>
      /// <param name="pattern">The pattern to convert to a WildcardPattern instance.</param>
      /// <returns>The <see cref="WildcardPattern"/> instance constructed by the input string.</returns>
      private static WildcardPattern SafeCreatePattern(string pattern)
      {
         WildcardPattern wpattern;

         try
         {
            wpattern = new WildcardPattern(pattern, WildcardOptions.IgnoreCase);
            // We need IsMatch to catch the "Pattern is not a valid wildcard pattern." exception
            wpattern.IsMatch("");
         }
         catch (WildcardPatternException)
         {
            // An invalid pattern such as an unclosed "[" falls back to a literal, case-insensitive
            // comparison.
            wpattern = new WildcardPattern(WildcardPattern.Escape(pattern), WildcardOptions.IgnoreCase);
         }
         return wpattern;
      }

      /// <summary>
      /// Checks if any of the specified WildcardPattern objects matches the input string.
      /// </summary>
      /// <param name="wildcardPatternList">
      /// list of WildcardPattern objects to match the input against.
      /// </param>
      /// <param name="input">
      /// The input string to match.
      /// </param>
      /// <returns>true if any of the WildcardPatterns match the input string, false otherwise</returns>
      public static bool MatchAny(IEnumerable<WildcardPattern> wildcardPatternList, string input)
      {
         bool result;
         // No filter list means no filtering, so every input matches.
         if (wildcardPatternList == null)
         {
            result = true;
         }
         else
         {
            result = false;
            foreach (WildcardPattern wCPattern in wildcardPatternList)
            {
               if (wCPattern.IsMatch(input))
               {
                  result = true;
                  break;
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Checks if any of the filters in the provided filter list matches the input string.
      /// </summary>
      /// <param name="filterList">
      /// List of filter strings.
      /// </param>
      /// <param name="input">
      /// The input string to match.
      /// </param>
      /// <returns>true if any of the WildcardPatterns match the input string, false otherwise</returns>
      public static bool MatchAny(IEnumerable<string> filterList, string input)
      {
         bool result = false;
         var wCPatternList = CreateMatcher(filterList);
         // The null check mirrors the other overload: a null filter list matches any input.
         if (wCPatternList == null || MatchAny(wCPatternList, input))
         {
            result = true;
         }
         return result;
      }

      /// <summary>
      /// Checks whether Powershell session is in Interactive mode.
      /// </summary>
      /// <param name="hostUi">The PSHostUserInterface object.</param>
      /// <returns>true if Powershell session is in Interactive mode; otherwise - false.</returns>
      public static bool InInteractiveMode(PSHostUserInterface hostUi)
      {
         // Assumed interactive unless the console host UI is found and its flag says reads and
         // prompts throw.
         bool result = true;
         // Private field names differ between PowerShell builds, so both spellings are tried.
         FieldInfo fieldInfoInnerUi = GetFieldInfoByPossibleNames(hostUi, "externalUI", "_externalUI");
         if (fieldInfoInnerUi != null)
         {
            var o = fieldInfoInnerUi.GetValue(hostUi);
            if (o != null &&
                o.GetType().FullName == "Microsoft.PowerShell.ConsoleHostUserInterface")
            {
               FieldInfo fieldInfoThrowOnReadAndPrompt = GetFieldInfoByPossibleNames(o, "throwOnReadAndPrompt", "_throwOnReadAndPrompt");
               // If the field is not found on this host, the session is still treated as
               // interactive.
               if (fieldInfoThrowOnReadAndPrompt != null &&
                   (bool) fieldInfoThrowOnReadAndPrompt.GetValue(o))
               {
                  result = false;
               }
            }
         }

         return result;
      }

      private static FieldInfo GetFieldInfoByPossibleNames(Object obj, params string[] fieldNames)
      {
         if (obj == null)
         {
            throw new ArgumentNullException("obj");
         }
         if (fieldNames == null)
         {
            throw new ArgumentNullException("fieldNames");
         }

         FieldInfo result = null;
         Type type = obj.GetType();

         foreach(string fieldName in fieldNames)
         {
            // The complement of Default sets every binding flag, so private, public, instance and
            // static fields are all found.
            FieldInfo fi = type.GetField(fieldName, ~BindingFlags.Default);
            if(fi != null)
            {
               result = fi;
               break;
            }
         }

         return result;
      }

      /// <summary>
      /// Throws exception if Powershell script/command is invoked in Non-interactive mode.
      /// </summary>
      /// <param name="hostUi">The PSHostUserInterface object.</param>
      public static void AssertInInteractiveMode(PSHostUserInterface hostUi)
      {
         if (!InInteractiveMode(hostUi))
         {
            throw new HostException("Powershell is running in non-interactive mode.");
         }
      }

      /// <summary>
      /// Checks if all the entries in the provided list are Distinguished Names.
      /// </summary>
      /// <param name="itemList">The list of strings to check.</param>
      /// <returns>True if all the strings in the list are Distinguished Names.</returns>
      private static bool IsUid(ICollection<string> itemList)
      {
         bool areIds = false;
         // Empty or null input returns false.
         if (!V1Util.CommonUtil.IsEmpty(itemList))
         {
            areIds = true;
            foreach (string filter in itemList)
            {
               if (!V1Types.DistinguishedName.IsDistinguishedName(filter))
               {
                  areIds = false;
                  break;
               }
            }
         }
         return areIds;
      }

      public static void PromptForCredential(ref string userName, ref SecureString password, string credentialType, PSHostUserInterface uiToPromptForMissingCredentials)
      {
         // Passed as the prompt's default user name and stripped from the result below, so a user
         // who keeps the default text ends up with only the part that follows it.
         const string defaultUsername = "zs30nvy4ge33ip809hxs4epdf";
         string promptForCredentialMessage =
            string.Format(Strings.Common_SharedParameterHelper_TryValidateCredential_PromptForCredentialMessage, credentialType);

         PSCredential creds =
            uiToPromptForMissingCredentials.PromptForCredential(
               Strings.Common_SharedParameterHelper_TryValidateCredential_PromptForCredentialTitle,
               promptForCredentialMessage,
               null,
               defaultUsername);

         // A cancelled prompt returns null and leaves both ref arguments unchanged.
         if (creds != null)
         {
            userName = creds.UserName.TrimStart('\\');
            password = creds.Password;
            if (userName.StartsWith(defaultUsername))
            {
               // Skips the default name plus one separator character; e.g. a 25-character default
               // followed by "\admin" leaves "admin". A value exactly equal to the default leaves
               // an empty name.
               userName = userName.Substring(Math.Min(defaultUsername.Length + 1, userName.Length));
            }
         }
      }
   }
}
