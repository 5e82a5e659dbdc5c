/*
 * Schedules a repeated diagnostics run, identified by Name, over a VsanIODiagnosticsTarget array.
 * StartTime, Duration and Interval are non-nullable, while EndTime alone can be null. Status is a
 * free-form string.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIOTripAnalyzerRecurrence : DynamicData {
      public System.String Name { get; set; }
      public VsanIODiagnosticsTarget[] Targets { get; set; }
      public System.DateTime StartTime { get; set; }
      public System.Nullable<System.DateTime> EndTime { get; set; }
      public System.Int64 Duration { get; set; }
      public System.Int64 Interval { get; set; }
      public System.String Status { get; set; }
   }
}
