using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Task
{
    /// <summary>
    /// Represents an interop for Storage data/task
    /// </summary>
    public interface StorageTaskInterop : Sdk.Interop.V1.Task.TaskInterop, StorageObjectInterop
    {
        /// <summary>
        /// Carries cmdlet-side task details alongside the task state; settable, so it can be
        /// attached after the task object exists.
        /// </summary>
        StorageCmdletTaskInfo CmdletTaskInfo { get; set; }
    }

    /// <summary>
    /// The task service provider of the Storage module's own tasks (SMS tasks).
    /// </summary>
    public interface StorageTaskServiceProvider : Sdk.Interop.V1.Task.TaskCoreServiceProvider
    {
    }
}
