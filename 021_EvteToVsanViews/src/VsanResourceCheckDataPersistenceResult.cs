/*
 * Extends the component result with a nullable DataToRebuild figure and three string arrays
 * listing inaccessible, reduced-availability and rebuild instances.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanResourceCheckDataPersistenceResult : VsanResourceCheckComponentResult {
      public System.Nullable<System.Int64> DataToRebuild { get; set; }
      public System.String[] InaccessibleInstances { get; set; }
      public System.String[] ReducedAvailabilityInstances { get; set; }
      public System.String[] RebuildInstances { get; set; }
   }
}
