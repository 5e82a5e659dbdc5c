/*
 * Holds the settings for creating a CNS volume as a DynamicData subtype; every member is a
 * reference type, so any setting not given stays null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class CnsVolumeCreateSpec : DynamicData
   {
      public string Name { get; set; }
      public string VolumeType { get; set; }
      public CnsVolumeId VolumeId { get; set; }
      public ManagedObjectReference[] Datastores { get; set; }
      public CnsVolumeMetadata Metadata { get; set; }
      public CnsBackingObjectDetails BackingObjectDetails { get; set; }
      public VirtualMachineProfileSpec[] Profile { get; set; }
      public ManagedObjectReference[] ActiveClusters { get; set; }
      public CnsBaseCreateSpec CreateSpec { get; set; }
      public CnsVolumeSource VolumeSource { get; set; }
   }
}
