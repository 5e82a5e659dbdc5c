/*
 * Lists file age ranges, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VsanFileAnalyticsFileAgeRanges enum
   // Code generator version: 0

   public enum VsanFileAnalyticsFileAgeRanges
   {
      /// <summary>
      /// The order does not follow age: three_months_to_six_months is 1 and
      /// one_month_to_three_months is 2.
      /// </summary>
      less_than_one_month, three_months_to_six_months, one_month_to_three_months, more_than_one_year, six_months_to_one_year, VsanFileAnalyticsFileAgeRanges_Unknown,
}
}
