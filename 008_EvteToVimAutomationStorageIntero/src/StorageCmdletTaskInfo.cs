/*
 * Storage-specific marker over the SDK cmdlet task info contract, adding no members.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1
{
   public interface StorageCmdletTaskInfo : Sdk.Interop.V1.Task.CmdletTaskInfo
   {
   }
}
