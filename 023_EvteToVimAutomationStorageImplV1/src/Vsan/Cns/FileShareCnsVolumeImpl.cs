/*
 * Specialises the volume for a file share: the base constructor gets
 * CnsVolumeType.FILE_SHARE_VOLUME instead of a caller-supplied type. All other values are
 * forwarded unchanged, and the file share is kept for the VsanFileShare getter.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
    internal class FileShareCnsVolumeImpl : CnsVolumeImpl, FileShareCnsVolumeInterop
   {
      private readonly VsanFileShare _vsanFileShare;

      public FileShareCnsVolumeImpl(
         string id,
         string name,
         VsanFileShare vsanFileShare,
         EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore datastore,
         string healthStatus,
         SpbmComplianceStatusType? complianceStatus,
         long? capacityMB,
         CnsVolumeMetadata metadata,
         StorageClient client,
         object extensionData) :
         base(id, name, datastore, healthStatus, complianceStatus, capacityMB, metadata, CnsVolumeType.FILE_SHARE_VOLUME, client, extensionData)
      {
         _vsanFileShare = vsanFileShare;
      }

      public VsanFileShare VsanFileShare
      {
         get
         {
            return _vsanFileShare;
         }
      }
   }
}
