/*
 * One host's health system version string, with an Error string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostHealthSystemVersionResult
   {
      VMHost Host { get; }
      string Version { get; }
      string Error { get; }
   }
}
