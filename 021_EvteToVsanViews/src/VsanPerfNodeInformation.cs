/*
 * Describes one performance node: version, host name, an optional fault, two role flags, master
 * and node UUIDs, master details and a DiagnosticMode flag. IsCmmdsMaster and IsStatsMaster are
 * plain bools that read false when unset, while DiagnosticMode is nullable and can stay null.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanPerfNodeInformation : DynamicData {
      public System.String Version { get; set; }
      public System.String Hostname { get; set; }
      public EvteTo.Vim.LocalizedMethodFault Error { get; set; }
      public System.Boolean IsCmmdsMaster { get; set; }
      public System.Boolean IsStatsMaster { get; set; }
      public System.String VsanMasterUuid { get; set; }
      public System.String VsanNodeUuid { get; set; }
      public VsanPerfMasterInformation MasterInfo { get; set; }
      public System.Nullable<System.Boolean> DiagnosticMode { get; set; }
   }
}
