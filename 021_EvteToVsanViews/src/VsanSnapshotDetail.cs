/*
 * Describes one snapshot by a non-nullable Int32 SnapshotId, type and path strings, and KeyValue
 * tags. Unlike CnsSnapshotId, this identifier is an integer.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanSnapshotDetail : DynamicData {
      public System.Int32 SnapshotId { get; set; }
      public System.String SnapshotType { get; set; }
      public System.String SnapshotPath { get; set; }
      public EvteTo.Vim.KeyValue[] SnapshotTagsInfo { get; set; }
   }
}
