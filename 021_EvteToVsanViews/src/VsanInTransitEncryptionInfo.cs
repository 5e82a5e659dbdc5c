/*
 * Describes in-transit encryption settings: a nullable Enabled flag, a nullable RekeyInterval, a
 * TransitionState string, and server and client cluster UUIDs. VsanDitEncryptionHealthSummary
 * embeds this type.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanInTransitEncryptionInfo : DynamicData {
      public System.Nullable<System.Boolean> Enabled { get; set; }
      public System.Nullable<System.Int32> RekeyInterval { get; set; }
      public System.String TransitionState { get; set; }
      public System.String ServerClusterUuid { get; set; }
      public System.String ClientClusterUuid { get; set; }
   }
}
