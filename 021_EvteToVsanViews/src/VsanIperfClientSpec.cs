/*
 * Holds one non-nullable Reverse flag for an iperf client; it reads false when unset.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIperfClientSpec : DynamicData {
      public System.Boolean Reverse { get; set; }
   }
}
