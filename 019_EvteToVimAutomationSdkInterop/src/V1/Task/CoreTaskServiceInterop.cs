/*
 * Task service contract: a main provider and a list of custom providers, lookup of traced tasks by
 * locator and of tasks by uid, waiting with a progress callback, cancellation, result conversion,
 * registration of client-side tasks, and binding a task to a provider.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    /// <summary>
    /// A delegate that can be used to monitor task progress
    /// </summary>
    /// <param name="task">The task that is being monitored.</param>
    public delegate void ProgressCallback(TaskInterop task, object result, bool writeResultToScreen);

    /// <summary>
    /// Receives a finished client-side task with its raw result and returns an object.
    /// </summary>
    public delegate object TaskCompletedCallback(ClientSideTask task, object taskResult);

    public interface CoreTaskService
    {
        /// <summary>
        /// Suppresses the CA1716 naming rule for the word Task in this member.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Task", Justification = "Obsoleted code.")]
        TaskCoreServiceProvider ViCoreTaskServiceProvider { get; set; }
        
        void AddCustomTaskProvider(TaskCoreServiceProvider provider);

        void RemoveCustomTaskProvider(TaskCoreServiceProvider provider);

        IEnumerable<TracedTask> GetTasksByLocators(IList<string> locators, IList<string> connectionUidList);

        IList<TaskInterop> GetTaskList(IEnumerable<string> uidList, IEnumerable<string> connectionUidList);

        void WaitForTask(IEnumerable<TaskInterop> taskList, ProgressCallback progressCallback);

        void CancelTask(TaskInterop task);

        /// <summary>
        /// Takes the typed TaskInfo, while TaskCoreServiceProvider.ConvertResult takes the task
        /// info as a plain object.
        /// </summary>
        object ConvertResult(TaskInterop task, TaskInfo taskInfo);

        void RegisterClientSideTask(ClientSideTask task);

        void UnregisterClientSideTask(ClientSideTask task);

        void AssociateTaskWithProvider(TaskInterop task, TaskCoreServiceProvider provider);

        IEnumerable<TaskCoreServiceProvider> CustomTaskProviderList { get; }
    }
}
