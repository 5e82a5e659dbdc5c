/*
 * One LUN under an iSCSI target: its LunId, online state, capacity and used capacity in decimal
 * GB, a health string, and its storage policy with compliance status.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   public interface VsanIscsiLun : StorageObject
   {
      VsanIscsiTarget Target { get; }
      int LunId { get; }
      bool IsOnline { get; }
      decimal CapacityGB { get; }
      decimal UsedCapacityGB { get; }
      string VsanHealth { get; }
      SpbmStoragePolicy StoragePolicy { get; }
      SpbmComplianceStatusType SpbmComplianceStatus { get; }
   }
}
