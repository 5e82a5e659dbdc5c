/*
 * Tags a configuration generation with a VcUuid string and two Int64 values, GenNum and GenTime,
 * which read 0 when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanConfigGeneration : DynamicData {
      public System.String VcUuid { get; set; }
      public System.Int64 GenNum { get; set; }
      public System.Int64 GenTime { get; set; }
   }
}
