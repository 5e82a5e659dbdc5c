/*
 * Flags the Ast member of ScriptBlock for skipping when JsonFormatter.ShouldReplace consults its
 * filters.
 */
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   internal class ScriptBlockFilter : IMemberFilter
   {
      public bool ShouldFilter(System.Type objecType, string memberName)
      {
         // Requires the exact ScriptBlock type and an exact, case-sensitive member name.
         return objecType == typeof(ScriptBlock) && _propertiesToSkip.Contains(memberName);
      }

      /// <summary>
      /// Insignificant large properties.
      /// </summary>
      private readonly string[] _propertiesToSkip = new[] { "Ast" };
   }
}
