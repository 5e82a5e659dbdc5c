/*
 * Exposes a task's name as a CmdletTaskName object.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    public interface CmdletTaskInfo
    {
        CmdletTaskName Name { get; }
    }
}
