/*
 * Interop faces for CIS tasks and client-side tasks, the latter also task interop.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Task
{
   public interface CisTaskInterop : Types.V1.CisTask
   {
   }

   public interface ClientSideTaskInterop : EvteTo.VimAutomation.Sdk.Interop.V1.Task.ClientSideTask, TaskInterop
   {
   }
}
