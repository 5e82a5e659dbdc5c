/*
 * Flags any member named DeclaredAlarmState or SupportedEVCMode for skipping by
 * JsonFormatter.ShouldReplace, whatever type declares it.
 */
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   /// <summary>
   /// Filters DeclaredAlarmState and SupportedEVCMode
   /// </summary>
   internal class DeclaredAlarmStateFilter : IMemberFilter
   {
      public bool ShouldFilter(System.Type objecType, string memberName)
      {
         // The type argument is ignored, and the name must match exactly, including case.
         return _propertiesToSkip.Contains(memberName);
      }

      /// <summary>
      /// Insignificant large properties.
      /// </summary>
      private readonly string[] _propertiesToSkip = new[] { "DeclaredAlarmState", "SupportedEVCMode" };
   }
}
