namespace EvteTo.Vsan.Views
{
   //// VimVsanClusterResourceQueryType enum
   // Code generator version: 0

   public enum VimVsanClusterResourceQueryType
   {
      /// <summary>
      /// default(T) is compliance (0), not the unknown member at 1.
      /// </summary>
      compliance, ResourceQueryType_Unknown, decommission,
}
}
