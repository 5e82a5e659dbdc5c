/*
 * Reports a named daemon's Status string for the host given by a ManagedObjectReference.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class DpDaemonHealth : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Host { get; set; }
      public System.String Name { get; set; }
      public System.String Status { get; set; }
   }
}
