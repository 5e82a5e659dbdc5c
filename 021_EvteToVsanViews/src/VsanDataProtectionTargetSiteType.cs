namespace EvteTo.Vsan.Views
{
   //// VsanDataProtectionTargetSiteType enum
   // Code generator version: 0

   public enum VsanDataProtectionTargetSiteType
   {
      /// <summary>
      /// default(T) is archiveprotectiontarget (0), not the unknown member at 1.
      /// </summary>
      archiveprotectiontarget, VsanDataProtectionTargetSiteType_Unknown, localprotectiontarget,
}
}
