namespace EvteTo.Vsan.Views
{
   //// VsanHostPortConfigExTrafficType enum
   // Code generator version: 0

   public enum VsanHostPortConfigExTrafficType
   {
      /// <summary>
      /// The unknown member is 0, so an unset traffic type reads as unknown.
      /// </summary>
      TrafficType_Unknown, witness, vsan,
}
}
