/*
 * Identifies a snapshot to delete by its volume ID and CnsSnapshotId.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsSnapshotDeleteSpec : DynamicData {
      public CnsVolumeId VolumeId { get; set; }
      public CnsSnapshotId SnapshotId { get; set; }
   }
}
