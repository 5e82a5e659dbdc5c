/*
 * Extends VsanResourceCheckTaskDetails with a disk UUID and a nullable IsCapacityTier flag that is
 * null when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDiskDataEvacuationResourceCheckTaskDetails : VsanResourceCheckTaskDetails {
      public System.String DiskUuid { get; set; }
      public System.Nullable<System.Boolean> IsCapacityTier { get; set; }
   }
}
