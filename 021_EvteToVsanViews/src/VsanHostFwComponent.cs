/*
 * Describes one firmware component by name, download Url, Sha1sum, current and suggested version
 * strings. ComponentID is an array, so a single component can carry several IDs.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanHostFwComponent : DynamicData {
      public System.String Name { get; set; }
      public System.String Url { get; set; }
      public System.String Sha1sum { get; set; }
      public System.String CurrentVersion { get; set; }
      public System.String SuggestedVersion { get; set; }
      public System.String[] ComponentID { get; set; }
   }
}
