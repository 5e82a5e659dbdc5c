/*
 * Reports one host's NetworkLatency as a non-nullable Int64, along with a Status string.
 * VsanMountPrecheckNetworkLatencyDetail nests these entries.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanMountPrecheckNetworkLatency : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Host { get; set; }
      public System.Int64 NetworkLatency { get; set; }
      public System.String Status { get; set; }
   }
}
