/*
 * Holds packet capture output: packet strings, grouped results, issue strings and per-host
 * VsanVsanPcapResult entries.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanVsanClusterPcapResult : DynamicData {
      public System.String[] Pkts { get; set; }
      public VsanVsanClusterPcapGroup[] Groups { get; set; }
      public System.String[] Issues { get; set; }
      public VsanVsanPcapResult[] HostResults { get; set; }
   }
}
