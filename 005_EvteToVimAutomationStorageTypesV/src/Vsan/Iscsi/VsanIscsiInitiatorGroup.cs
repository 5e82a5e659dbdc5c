/*
 * A StorageObject that groups iSCSI initiator names within one cluster.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   public interface VsanIscsiInitiatorGroup : StorageObject
   {
      Cluster Cluster { get; }
      string[] InitiatorName { get; }
   }
}
