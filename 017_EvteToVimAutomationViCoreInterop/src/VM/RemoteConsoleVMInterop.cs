/*
 * Adds to the remote console VM type a call that returns its connection parameters.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.VM;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM
{
   public interface RemoteConsoleVMInterop : RemoteConsoleVM
   {
      RemoteConsoleVMParams GetConnectionParameters();
   }
}
