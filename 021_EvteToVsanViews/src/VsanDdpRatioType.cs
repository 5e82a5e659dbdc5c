namespace EvteTo.Vsan.Views
{
   //// VsanDdpRatioType enum
   // Code generator version: 0

   public enum VsanDdpRatioType
   {
      /// <summary>
      /// default(T) is x5 (0); None_DDP is 2 and the unknown member 1.
      /// </summary>
      x5, DdpType_Unknown, None_DDP, x10,
}
}
