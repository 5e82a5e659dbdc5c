/*
 * Summarizes one host's in-transit encryption health as a Health string, a LocalizableMessage
 * Reason and the host's VsanInTransitEncryptionInfo.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDitEncryptionHealthSummary : DynamicData {
      public System.String Hostname { get; set; }
      public System.String Health { get; set; }
      public EvteTo.Vim.LocalizableMessage Reason { get; set; }
      public VsanInTransitEncryptionInfo DitEncryptionInfo { get; set; }
   }
}
