/*
 * Specialises the volume for a block disk: the base constructor gets CnsVolumeType.BLOCK_VOLUME
 * fixed. All other arguments are forwarded in order, and the backing disk is kept for the
 * BackingDisk getter.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
   class VDiskCnsVolumeImpl : CnsVolumeImpl, VDiskCnsVolumeInterop
   {
      /// <summary>
      /// Nothing ties this disk to the datastore passed to the base; the two are stored
      /// independently and may disagree.
      /// </summary>
      private readonly VDiskInterop _backingDisk;
      public VDiskCnsVolumeImpl(
         string id,
         string name,
         VDiskInterop backingDisk,
         Datastore datastore,
         string healthStatus,
         SpbmComplianceStatusType? complianceStatus,
         long? capacityMB,
         CnsVolumeMetadata metadata,
         StorageClient client,
         object extensionData) :
         base(id, name, datastore, healthStatus, complianceStatus, capacityMB, metadata, CnsVolumeType.BLOCK_VOLUME, client, extensionData)
      {
         _backingDisk = backingDisk;
      }

      public VDiskInterop BackingDisk
      {
         get
         {
            return _backingDisk;
         }
      }
   }
}
