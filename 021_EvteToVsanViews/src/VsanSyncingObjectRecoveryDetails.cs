/*
 * Sync backlog split three ways, into active, queued and suspended, each with an ETA, an object
 * count and a byte count, all nullable longs. The ETA fields are plain numbers, not TimeSpan
 * values, so this type fixes no unit for them.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanSyncingObjectRecoveryDetails : DynamicData
   {
      public long? ActivelySyncingObjectRecoveryETA { get; set; } 

      public long? QueuedForSyncObjectRecoveryETA { get; set; } 

      public long? SuspendedObjectRecoveryETA { get; set; } 

      public long? ActiveObjectsToSync { get; set; } 

      public long? QueuedObjectsToSync { get; set; } 

      public long? SuspendedObjectsToSync { get; set; } 

      public long? BytesToSyncForActiveObjects { get; set; } 

      public long? BytesToSyncForQueuedObjects { get; set; } 

      public long? BytesToSyncForSuspendedObjects { get; set; } 

   }
}
