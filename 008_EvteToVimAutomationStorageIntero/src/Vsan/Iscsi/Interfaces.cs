/*
 * Binds the four vSAN iSCSI types (initiator group, target association, LUN and target) to interop
 * interfaces. Only the target association takes StorageObjectCoreInterop; the other three take
 * StorageObjectInterop.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi
{
   public interface VsanIscsiInitiatorGroupInterop : StorageObjectInterop, Types.V1.Vsan.Iscsi.VsanIscsiInitiatorGroup
   {
   }

   public interface VsanIscsiInitiatorGroupTargetAssociationInterop : StorageObjectCoreInterop, Types.V1.Vsan.Iscsi.VsanIscsiInitiatorGroupTargetAssociation
   {
   }

   public interface VsanIscsiLunInterop : StorageObjectInterop, Types.V1.Vsan.Iscsi.VsanIscsiLun
   {
   }

   public interface VsanIscsiTargetInterop : StorageObjectInterop, Types.V1.Vsan.Iscsi.VsanIscsiTarget
   {
   }
}
