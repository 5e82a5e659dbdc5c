namespace EvteTo.Vsan.Views
{
   //// ClusterComputeResourceClusterType enum
   // Code generator version: 0

   public enum ClusterComputeResourceClusterType
   {
      /// <summary>
      /// No explicit values, so traditionalCluster is 0 and the default; reordering changes
      /// numbers.
      /// </summary>
      traditionalCluster, autonomousCluster,
}
}
