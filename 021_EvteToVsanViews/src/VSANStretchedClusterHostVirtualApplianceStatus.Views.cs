/*
 * Carries one cluster reference, an array of cluster references and two nullable flags; a null
 * flag means the value was not set, which differs from false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VSANStretchedClusterHostVirtualApplianceStatus : DynamicData
   {
      public ManagedObjectReference VcCluster { get; set; }
      public bool? IsVirtualApp { get; set; }
      public ManagedObjectReference[] VcClusters { get; set; }
      public bool? IsVirtualAppValid { get; set; }
   }
}
