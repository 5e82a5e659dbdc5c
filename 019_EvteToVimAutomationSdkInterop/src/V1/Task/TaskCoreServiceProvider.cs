/*
 * Provider contract for tasks: listing by uid, a completion poll made of begin, check and end
 * calls, cancellation, result conversion, and mapping of locators to uids.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    public interface TaskCoreServiceProvider
    {
        IEnumerable<TaskInterop> GetTaskList(IEnumerable<string> uidList, IEnumerable<string> connectionUidList);

        void BeginTaskCompletionPoll(List<TaskInterop> taskList);
        void EndTaskCompletionPoll();

        /// <summary>
        /// Takes the tasks still pending and hands back the completed ones through an out list,
        /// reporting progress through the callback.
        /// </summary>
        void CheckTaskCompletion(List<TaskInterop> remainingTaskList, out List<TaskInterop> completedTaskList,
            ProgressCallback progressCallback);

        void CancelTask(TaskInterop task);
        
        object ConvertResult(TaskInterop task, object taskInfo);

        /// <summary>
        /// Maps each locator string to a list of uid strings.
        /// </summary>
        IDictionary<string, List<string>> ResolveTaskLocatorToUid(IList<string> locatorList,
            IList<string> connectionUidList);
    }
}
