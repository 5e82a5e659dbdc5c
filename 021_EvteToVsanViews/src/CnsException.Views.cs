using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   /// <summary>
   /// CNS base fault. VimFault->CnsFault
   /// </summary>
   public class CnsFault: VimFault
   {
      /// <summary>
      /// Reason text is inherited by every CNS fault below.
      /// </summary>
      public string Reason { get; set; }
   }
   /// <summary>
   /// This fault is thrown when an operation requires a CNS (remote) container
   /// cluster to implementation quota and snapshot enforcement but the
   /// container cluster on which the operation was performed is a guest
   /// container cluster. Currently such an cluster does not have a CNS
   /// component (also referred to as a controller), hence such a cluster
   /// cannot support quota and snapshot enforcement.
   /// </summary>
   public class CnsMissingControllerFault: CnsFault
   {
   }
   /// <summary>
   /// The object is not registered in CNS before the operation.
   /// </summary>
   public class CnsNotRegisteredFault: CnsFault
   {
      /// <summary>
      /// Identifies the unregistered volume.
      /// </summary>
      public CnsVolumeId VolumeId { get; set; }
   }
   /// <summary>
   /// CNS placement fault.
   /// </summary>
   public class CnsPlacementFault: CnsFault
   {
   }
   /// <summary>
   /// CNS backing is lower ranked than requested.
   /// </summary>
   public class CnsRankedLowerFault: CnsPlacementFault
   {
   }
   /// <summary>
   /// CNS cannot recognize the snapshot.
   /// </summary>
   public class CnsSnapshotNotFoundFault: CnsFault
   {
      /// <summary>
      /// Carries both the volume and the snapshot ids.
      /// </summary>
      public CnsVolumeId VolumeId { get; set; }
      public CnsSnapshotId SnapshotId { get; set; }
   }
   /// <summary>
   /// A volume with the given volume name already exists
   /// </summary>
   public class CnsVolumeAlreadyExistsFault: CnsFault
   {
      /// <summary>
      /// Carries the existing volume and its datastore.
      /// </summary>
      public CnsVolumeId VolumeId { get; set; }
      public ManagedObjectReference Datastore { get; set; }
   }
   /// <summary>
   /// CNS cannot recognize the object.
   /// </summary>
   public class CnsVolumeNotFoundFault: CnsFault
   {
      /// <summary>
      /// Identifies the volume that was not found.
      /// </summary>
      public CnsVolumeId VolumeId { get; set; }
   }
}
