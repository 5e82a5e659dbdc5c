/*
 * One host's Hcl result: its ESX version, the HclChecked flag and an Error string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostHclResult
   {
      VMHost Host { get; }
      string Error { get; }
      bool HclChecked { get; }
      string EsxVersion { get; }
   }
}
