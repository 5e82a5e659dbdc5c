/*
 * Flags members named password or credential, on any type, for skipping by
 * JsonFormatter.ShouldReplace.
 */
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   internal class SensitiveInfoFilter : IMemberFilter
   {
      public bool ShouldFilter(System.Type objecType, string memberName)
      {
         // Lowercasing lets Password or CREDENTIAL match, but only whole names: UserPassword does
         // not.
         return _propertiesToSkip.Contains(memberName.ToLowerInvariant());
      }

      /// <summary>
      /// In lower case!!
      /// </summary>
      private readonly string[] _propertiesToSkip = new[] { "password", "credential" };
   }
}
