/*
 * Declares four interfaces with no members and no base types.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.EsxTop
{
   public interface DynamicData
   {
   }

   public interface Counter
   {
   }

   public interface CounterValue
   {
   }

   public interface TopologyInfo
   {
   }
}
