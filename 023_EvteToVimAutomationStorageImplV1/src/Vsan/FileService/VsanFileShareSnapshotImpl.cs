/*
 * Represents a file share snapshot. The base receives the id, the name, the type label
 * VsanFileShareSnapshot and the client's connection id. The share, creation time and used capacity
 * are set once through private setters.
 */
using System;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   public class VsanFileShareSnapshotImpl : StorageObjectImpl, VsanFileShareSnapshotInterop
   {
      public VsanFileShareSnapshotImpl(StorageClient client,
         string id,
         string name,
         VsanFileShare fileShare,
         DateTime? createTime,
         decimal? usedCapacityGB):
            base(id, name, "VsanFileShareSnapshot", client.VIClient.ConnectionId)
      {
         FileShare = fileShare;
         // Time and capacity are nullable, so a missing value stays null rather than becoming a
         // default date or zero.
         CreationTime = createTime;
         UsedCapacityGB = usedCapacityGB;
      }

      public VsanFileShare FileShare { get; private set; }
      public DateTime? CreationTime { get; private set; }
      public decimal? UsedCapacityGB { get; private set; }
   }
}
