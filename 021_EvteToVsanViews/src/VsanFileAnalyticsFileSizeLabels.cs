/*
 * Lists file size labels, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VsanFileAnalyticsFileSizeLabels enum
   // Code generator version: 0

   public enum VsanFileAnalyticsFileSizeLabels
   {
      /// <summary>
      /// Values do not rise with size: more_than_one_gb is 0 and less_than_a_mb is 4.
      /// </summary>
      more_than_one_gb, ten_mb_to_hundred_mb, hundred_mb_to_one_gb, VsanFileAnalyticsFileSizeLabels_Unknown, less_than_a_mb, one_mb_to_ten_mb,
}
}
