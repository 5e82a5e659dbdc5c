/*
 * Groups several CnsVolumeOperationResult entries, including derived result types, in one array.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsVolumeOperationBatchResult : DynamicData {
      public CnsVolumeOperationResult[] VolumeResults { get; set; }
   }
}
