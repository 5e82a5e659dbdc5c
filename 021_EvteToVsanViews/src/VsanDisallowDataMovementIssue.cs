/*
 * Declares a preflight check issue subclass that adds no fields of its own.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDisallowDataMovementIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue {
   }
}
