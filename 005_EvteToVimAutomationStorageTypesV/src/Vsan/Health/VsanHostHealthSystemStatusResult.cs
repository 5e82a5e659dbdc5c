/*
 * Health system status for one tracked host: a status string and an array of issue strings.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostHealthSystemStatusResult
   {
      VMHost Host { get; }
      string[] Issue { get; }
      string Status { get; }
   }
}
