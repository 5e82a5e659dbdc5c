/*
 * Extends the volume operation result with a DiskUUID string.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsVolumeAttachResult : CnsVolumeOperationResult {
      public System.String DiskUUID { get; set; }
   }
}
