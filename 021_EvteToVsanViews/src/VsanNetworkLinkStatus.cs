namespace EvteTo.Vsan.Views
{
   //// VsanNetworkLinkStatus enum
   // Code generator version: 0

   public enum VsanNetworkLinkStatus
   {
      /// <summary>
      /// unavailable is 0 and the default; up is 1, down is 2.
      /// </summary>
      unavailable, up, down,
}
}
