/*
 * Reuses EntityResourceCheckDetails unchanged as the result type for a disk.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDiskResourceCheckResult : EntityResourceCheckDetails {
   }
}
