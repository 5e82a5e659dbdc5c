/*
 * Merges the SDK task interop, the ViCore Task type and the core object interop into one task
 * interface, and adds a connection accessor.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Task
{
   public interface TaskInterop : EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop, EvteTo.VimAutomation.ViCore.Types.V1.Task, V1.VIObjectCoreInterop
   {
      /// <summary>
      /// The new modifier hides a same-named member inherited from a base interface.
      /// </summary>
      new EvteTo.VimAutomation.Sdk.Interop.V1.Task.CmdletTaskInfo CmdletTaskInfo { get; set; }

      /// <summary>
      /// The connection the task runs on.
      /// </summary>
      V1.VIAutomation Client => GetClient();
   }
}
