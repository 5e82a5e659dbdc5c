/*
 * StatInterval reports SamplingPeriodSecs as an int, so periods are whole numbers.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Stat
{
   public interface StatInterval : VIObject, V1.ExtensionData
   {
      int SamplingPeriodSecs { get; }
   }

   public interface LogDescriptor
   {
   }
}
