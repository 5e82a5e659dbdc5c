/*
 * Links one iSCSI target with one initiator group. It is typed as a StorageObjectCore, not a
 * StorageObject.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi
{
   public interface VsanIscsiInitiatorGroupTargetAssociation : StorageObjectCore
   {
      VsanIscsiTarget Target { get; }
      VsanIscsiInitiatorGroup InitiatorGroup { get; }
   }
}
