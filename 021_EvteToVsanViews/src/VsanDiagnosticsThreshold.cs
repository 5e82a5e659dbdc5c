/*
 * Sets Yellow and Red threshold levels for one metric of an entity type. Both levels are nullable,
 * so either can be left unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDiagnosticsThreshold : DynamicData {
      public System.String EntityType { get; set; }
      public System.String Metric { get; set; }
      public System.Nullable<System.Int32> Yellow { get; set; }
      public System.Nullable<System.Int32> Red { get; set; }
   }
}
