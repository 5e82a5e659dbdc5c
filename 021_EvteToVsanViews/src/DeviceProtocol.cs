namespace EvteTo.Vsan.Views
{
   //// DeviceProtocol enum
   // Code generator version: 0

   public enum DeviceProtocol
   {
      /// <summary>
      /// Values follow listing order: NVMe is 0, SCSI is 1; keep this order.
      /// </summary>
      NVMe, SCSI,
}
}
