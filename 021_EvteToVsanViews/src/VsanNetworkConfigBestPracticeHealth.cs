/*
 * Combines a non-nullable VdsPresent flag with an array of network configuration issues.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanNetworkConfigBestPracticeHealth : DynamicData {
      public System.Boolean VdsPresent { get; set; }
      public VsanNetworkConfigBaseIssue[] Issues { get; set; }
   }
}
