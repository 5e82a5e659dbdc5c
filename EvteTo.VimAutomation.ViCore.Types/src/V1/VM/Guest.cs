/*
 * VMGuest extends V1.ExtensionData; VMScriptResult declares no members.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.VM.Guest
{
   public interface VMGuest : V1.ExtensionData
   {
   }

   public interface VMScriptResult
   {
   }
}
