/*
 * Selects entities for a space query by a single EntityType and an array of EntityIds.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanSpaceQuerySpec : DynamicData {
      public System.String EntityType { get; set; }
      public System.String[] EntityIds { get; set; }
   }
}
