/*
 * Holds CSV-style metric series for one entity reference, with SampleInfo as a separate string.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanPerfEntityMetricCSV : DynamicData {
      public System.String EntityRefId { get; set; }
      public System.String SampleInfo { get; set; }
      public VsanPerfMetricSeriesCSV[] Value { get; set; }
   }
}
