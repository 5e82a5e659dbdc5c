/*
 * Records an attach operation's task reference, SrNumber and outcome. Success and Timestamp are
 * nullable, so null means no value was set.
 */
using System;
using System.Threading.Tasks;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanAttachToSrOperation : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Task { get; set; }
      public System.Nullable<System.Boolean> Success { get; set; }
      public System.Nullable<System.DateTime> Timestamp { get; set; }
      public System.String SrNumber { get; set; }
   }
}
