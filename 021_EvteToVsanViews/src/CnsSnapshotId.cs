/*
 * Wraps a snapshot's string Id; both snapshot specs refer to this type.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsSnapshotId : DynamicData {
      public System.String Id { get; set; }
   }
}
