/*
 * One host's Clomd liveness: its reported state string and an Error string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostClomdLivenessResult
   {
      VMHost Host { get; }
      string ClomdState { get; }
      string Error { get; }
   }
}
