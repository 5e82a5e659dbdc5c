/*
 * Interop face of tasks, joining the public task type with versioned interop.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    public interface TaskInterop : Types.V1.Task, VersionedObjectInterop
    {
    }
}
