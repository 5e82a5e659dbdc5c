/*
 * Carries a single FeatureVersion string as a host capability.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VimHostVSANStretchedClusterHostCapability : DynamicData {
      public System.String FeatureVersion { get; set; }
   }
}
