/*
 * Holds an array of VsanHostClientClusterUnicastInfo entries for remote unicast configuration.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanHostClientClusterUnicastConfig : DynamicData {
      public VsanHostClientClusterUnicastInfo[] RemoteUnicastConfig { get; set; }
   }
}
