/*
 * Immutable result for one disk's abort-wipe request: the disk's canonical name, its host, a
 * success flag and a reason, all set once in the constructor.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanAbortWipeDiskStatusImpl : VsanAbortWipeDiskStatusInterop, VsanAbortWipeDiskStatus
   {
      public VsanAbortWipeDiskStatusImpl(string canonicalName, VMHost vmHost, string reason, bool success)
      {
         this.CanonicalName = canonicalName;
         this.Reason = reason;
         this.Success = success;
         this.VMHost = vmHost;
      }

      public string CanonicalName { get; private set; }
      public string Reason { get; private set; }
      public bool Success { get; private set; }
      public VMHost VMHost { get; private set; }
   }
}
