/*
 * Names a workload type and its VMDK load test specs, with a Duration that may be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanStorageWorkloadType : DynamicData
   {
      public VsanVmdkLoadTestSpec[] Specs { get; set; }
      public string TypeId { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public long? Duration { get; set; }
   }
}
