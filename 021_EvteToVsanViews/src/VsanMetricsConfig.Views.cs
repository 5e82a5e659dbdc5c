/*
 * Holds the metric profiles in an array that stays null until set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanMetricsConfig : DynamicData
   {
      public VsanMetricProfile[] Profiles { get; set; }
   }
}
