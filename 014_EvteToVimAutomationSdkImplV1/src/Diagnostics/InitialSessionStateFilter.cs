/*
 * Flags the Commands member of InitialSessionState for skipping when JsonFormatter.ShouldReplace
 * consults its filters.
 */
using System.Linq;
using System.Management.Automation.Runspaces;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   internal class InitialSessionStateFilter : IMemberFilter
   {
      public bool ShouldFilter(System.Type objecType, string memberName)
      {
         // Only the exact InitialSessionState type matches, not derived types, and the name
         // comparison is case-sensitive.
         return objecType == typeof(InitialSessionState) && _propertiesToSkip.Contains(memberName);
      }

      /// <summary>
      /// Insignificant large properties.
      /// </summary>
      private readonly string[] _propertiesToSkip = new[] { "Commands" };
   }
}
