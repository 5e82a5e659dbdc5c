/*
 * Flags the exported function, cmdlet and command lists of PSModuleInfo for skipping when
 * JsonFormatter.ShouldReplace consults its filters.
 */
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   internal class PsModuleInfoFilter : IMemberFilter
   {
      public bool ShouldFilter(System.Type objecType, string memberName)
      {
         // The type and the name must both match exactly, with a case-sensitive name, so derived
         // types are not filtered.
         return objecType == typeof(PSModuleInfo) && _propertiesToSkip.Contains(memberName);
      }

      /// <summary>
      /// Insignificant large properties.
      /// </summary>
      private readonly string[] _propertiesToSkip = new[] { "ExportedFunctions", "ExportedCmdlets", "ExportedCommands" };
   }
}
