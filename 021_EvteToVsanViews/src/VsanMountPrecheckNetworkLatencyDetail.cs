/*
 * Pairs a Host reference with an array of VsanMountPrecheckNetworkLatency entries.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanMountPrecheckNetworkLatencyDetail : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Host { get; set; }
      public VsanMountPrecheckNetworkLatency[] NetworkLatencies { get; set; }
   }
}
