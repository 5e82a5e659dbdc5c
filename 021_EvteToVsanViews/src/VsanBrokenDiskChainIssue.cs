/*
 * Extends the preflight check issue with the array of Uuids involved.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanBrokenDiskChainIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue {
      public System.String[] Uuids { get; set; }
   }
}
