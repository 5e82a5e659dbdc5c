using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using TaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Interface for service classes that provide services for interaction
   /// with Tasks and various inventories that are composed of entities that
   /// can have tasks registered to them.
   /// </summary>
   public interface TaskService
   {
      #region Wait-Task

      /// <summary>
      /// Waits for one or more tasks to finish and returns their results.
      /// </summary>
      /// <param name="task">The tasks to wait on.</param>
      /// <param name="progressCallback">The callback that will be called upon progress changes.</param>
      void WaitForTask(TaskInterop task, ProgressCallback progressCallback);
      #endregion

      #region WaitForTaskTerminating
      /// <summary>
      /// Waits for task termination and returns a list of the tasks.
      /// This method will not throw an exception if a task is failed. 
      /// In contrast to WaitForTask this will let the caller to inspect 
      /// the state of task by its own and to decide what is the proper reaction
      /// on each of them: to process the error or ignore it and to continue
      /// further.
      /// </summary>
      /// <param name="task">The <see cref="TaskInterop"/> task/tasks to wait to complete.</param>
      /// <param name="progressCallback">The callback that will be called upon progress changes.</param>
      void WaitForTaskTerminating(TaskInterop task, ProgressCallback progressCallback);

      #endregion WaitForTaskTerminating

      #region Get-Task

      /// <summary>
      /// Gets the list of tasks of the connected vCenter Server that are in the provided state.
      /// </summary>
      /// <param name="state">The task state to be filtered by</param>
      /// <returns>Array of task objects representing tasks on the servers</returns>
      TaskInterop[] GetTask(TaskState? state);

      #endregion

      #region GetTaskById

      /// <summary>
      /// Gets the task on the vCenter Server with the provided Id.
      /// </summary>
      /// <param name="uid">The task's unique identifier on the server.</param>
      /// <param name="cmdletTaskInfoProvider">Provides helpers for tracking cmdlet task</param>
      /// <returns> An interop object representing the task on the server e.g. TaskImpl</returns>
      TaskInterop GetTaskById(string uid, CmdletTaskInfoProvider cmdletTaskInfoProvider = null);

      #endregion

      #region GetTaskByDescriptionId

      /// <summary>
      /// Gets the task with the specified description Id.
      /// </summary>
      /// <param name="taskState">State of the task.</param>
      /// <param name="taskDescriptionId">The task description id.</param>
      /// <returns> An interop object representing the task on the server e.g. TaskImpl</returns>
      TaskInterop GetTaskByDescriptionId(TaskState? taskState, string taskDescriptionId);

      #endregion GetTaskByDescriptionId

      #region StopTask

      /// <summary>
      /// Cancels the specified task
      /// </summary>
      /// <param name="task">The task to be cancelled</param>
      void StopTask(TaskInterop task);
      #endregion
   }
}
