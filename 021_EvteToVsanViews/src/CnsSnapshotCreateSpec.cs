/*
 * Pairs a volume's CnsVolumeId with a description and a CnsSnapshotId, the same ID types the
 * delete spec uses.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsSnapshotCreateSpec : DynamicData {
      public CnsVolumeId VolumeId { get; set; }
      public System.String Description { get; set; }
      public CnsSnapshotId SnapshotId { get; set; }
   }
}
