/*
 * Names one diagnostics target by Type, EntityId and ObjUuids. VsanIOTripAnalyzerRecurrence holds
 * an array of these targets.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIODiagnosticsTarget : DynamicData {
      public System.String Type { get; set; }
      public System.String EntityId { get; set; }
      public System.String[] ObjUuids { get; set; }
   }
}
