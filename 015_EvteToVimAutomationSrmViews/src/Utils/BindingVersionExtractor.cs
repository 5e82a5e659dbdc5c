/*
 * Works out the highest service version named in the OperationContract Action strings of a set of
 * methods. It reads major and minor numbers from the first "/major.minor" part of each Action, and
 * returns null when the array is null or no method yields a version.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
   internal static class BindingVersionExtractor
   {
      /// <summary>
      /// Captures the digits before and after the first dot that follows a slash; for an Action
      /// such as "urn:srm0/8.1/Op", major is 8 and minor is 1.
      /// </summary>
      private static readonly Regex _versionParsingRegex = new Regex(@"/(?<major>\d*)\.(?<minor>\d*)", RegexOptions.Compiled);

      internal static Version Extract(MethodInfo[] methodList)
      {
         Version minReqBindingVersion = null;

         if (methodList != null)
         {
            methodList.ToList().ForEach(
               method =>
               {
                  // Methods without the attribute, or with a null Action, are skipped; attributes
                  // inherited from overridden methods are not looked at.
                  var operationContractAttrib = (OperationContractAttribute)Attribute.GetCustomAttribute(method, typeof(OperationContractAttribute), false);
                  if (operationContractAttrib?.Action != null)
                  {
                     var m = _versionParsingRegex.Match(operationContractAttrib.Action);
                     if (m.Success)
                     {
                        var majorVersion = 0;
                        var minorVersion = 0;
                        if (m.Groups["major"].Success)
                        {
                           majorVersion = int.Parse(m.Groups["major"].Value);
                        }

                        if (m.Groups["minor"].Success)
                        {
                           minorVersion = int.Parse(m.Groups["minor"].Value);
                        }

                        var bindingVersionForCurrentMethod = new Version(majorVersion, minorVersion);
                        // Keeps the larger of the two versions, so methods at 6.5 and 8.1 give 8.1
                        // whatever their order in the array.
                        minReqBindingVersion = minReqBindingVersion == null ? bindingVersionForCurrentMethod : MaxVersion(minReqBindingVersion, bindingVersionForCurrentMethod);
                     }
                  }
               });
         }

         return minReqBindingVersion;
      }

      private static Version MaxVersion(Version a, Version b)
      {
         return a > b ? a : b;
      }
   }
}
