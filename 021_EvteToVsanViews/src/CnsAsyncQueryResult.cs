/*
 * Extends the volume operation result with a CnsQueryResult payload held in QueryResult.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsAsyncQueryResult : CnsVolumeOperationResult {
      public CnsQueryResult QueryResult { get; set; }
   }
}
