using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Impl.Resources;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Task
{
   internal class ClientSideTaskCoreServiceProvider : TaskCoreServiceProvider
   {
      private readonly List<ClientSideTask> _clientSideTaskList =
         new List<ClientSideTask>();

      /// <summary>
      /// Retrieves the available tasks based on the provided uids and
      /// connectionIdList.
      /// </summary>
      /// <param name="uids">
      /// Retrieves only tasks with the specified uids.
      /// When null, ignore.
      /// </param>
      /// <param name="connectionIdList">
      /// Retrieves only tasks from the connections with the specified IDs.
      /// </param>
      /// <returns>The list of available tasks.</returns>
      public IEnumerable<TaskInterop> GetTaskList(IEnumerable<string> uids,
                                          IEnumerable<string> connectionIdList)
      {
         List<ClientSideTask> taskListCopy;
         // The list is shared by the register, unregister and get methods, so all of them lock the
         // same SyncRoot. Expired tasks are pruned under that lock and a snapshot is taken, so the
         // filtering below runs without holding it.
         lock (((System.Collections.ICollection)_clientSideTaskList).SyncRoot)
         {
            RemoveExpiredTasks(_clientSideTaskList);
            taskListCopy = new List<ClientSideTask>(_clientSideTaskList);
         }

         List<TaskInterop> resultList = new List<TaskInterop>();
         bool correctConnectionIsAsked = false;
         // Client side tasks are returned only when the local root DN is among the asked
         // connections. Any other set of connections gives an empty list, and a null
         // connectionIdList throws.
         foreach (string id in connectionIdList)
         {
            // ClientSideTasks live outside of the connections.
            if (id == DistinguishedName.LocalRootDn)
            {
               correctConnectionIsAsked = true;
               break;
            }
         }
         if (correctConnectionIsAsked)
         {
            // The uids are copied once so they can be walked again for every task. A null uids
            // means no filter, while an empty uids matches nothing.
            List<string> uidsCopy = uids == null ? null :
               new List<string>(uids);

            foreach (ClientSideTask ct in taskListCopy)
            {
               // See if the tasks fits any of the requested uids.
               // If uids is null then get all items.
               if (uidsCopy == null)
               {
                  resultList.Add(ct);
               }
               else
               {
                  foreach (string uid in uidsCopy)
                  {
                     if (uid == ct.Uid)
                     {
                        resultList.Add(ct);
                        break;
                     }
                  }
               }
            }
         }

         return resultList;
      }

      /// <summary>
      /// Notifies task services that a poll for task completion should be started.
      /// Gives a chance to services to do some initialization specific for
      /// the polling.
      /// </summary>
      /// <param name="taskList">
      /// The tasks, for which service's polling should be initialized.
      /// </param>
      public void BeginTaskCompletionPoll(List<TaskInterop> taskList)
      {
         // nothing to do
      }

      /// <summary>
      /// Notifies task services that the poll for task completion has ended.
      /// </summary>
      public void EndTaskCompletionPoll()
      {
         // nothing to do
      }

      /// <summary>
      /// Notifies task services that a poll for task completion status should be
      /// performed. A service implementation should process
      /// only tasks it can handle.  All tasks it cannot handle should remain
      /// in the remainingTaskList.  For each task it can handle, it should
      /// determine if the task state is the finished state or the
      /// running state and call the progressCallback.Invoke.
      /// When a task is complete, the service implementation should remove the
      /// task from the remainingTaskList and add it to the completedTaskList.
      /// </summary>
      /// <param name="remainingTaskList">List of tasks to potentially poll.
      /// If it is an awaitable task without associated output, the service
      /// implementation may call RequestTaskCompletion() on the
      /// AwaitableTaskInterop and remove it from the remainingTaskList since
      /// there is no further polling implied.  Otherwise the task should be
      /// left in the remainingTaskList.</param>
      /// <param name="completedTaskList">List of tasks completed. All processed
      /// tasks in a state of success or error should be added to this list.</param>
      /// <param name="progressCallback">Callback to push progress on the task
      /// </param>
      public void CheckTaskCompletion(List<TaskInterop> remainingTaskList,
                                      out List<TaskInterop> completedTaskList,
                                      ProgressCallback progressCallback)
      {
         // Builds the list of completed tasks.
         completedTaskList = new List<TaskInterop>();

         for (int i = 0; i < remainingTaskList.Count; i++)
         {
            ClientSideTask curTask = (ClientSideTask)remainingTaskList[i];
            if (curTask.State == TaskState.Success ||
               curTask.State == TaskState.Error)
            {
               // If the task is in terminating state, move it to the completed list
               // and call the progress callback.
               completedTaskList.Add(curTask);
               // Removing shifts later items down by one, so the index is stepped back to avoid
               // skipping the next task. A task that is not a ClientSideTask fails the cast above
               // with InvalidCastException.
               remainingTaskList.Remove(curTask);
               i--;

               // First, add the non terminating errors to the cmdlet.
               foreach (var nonTerminatingError in curTask.NonTerminatingErrorList)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(
                     nonTerminatingError);
               }

               // If there is a terminating error process it next.
               if (curTask.TerminatingError != null)
               {
                  // Terminating errors that are not already VimException are wrapped, with the
                  // task as target and the original as inner exception, so the error service
                  // always receives a VimException.
                  VimException vimExceptionToHandle =
                     curTask.TerminatingError as VimException ??
                     new VimException(
                        "Sdk_ClientSideTaskCoreServiceProvider_CheckTaskCompletion_ClientSideTaskException",
                        ErrorCategory.NotSpecified,
                        curTask.TerminatingError.Message,
                        VimExceptionSeverity.Critical,
                        curTask,
                        curTask.TerminatingError);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimExceptionToHandle);
               }

               // Call the progress call back after the errors, in case it throws error.
               progressCallback.Invoke(curTask, curTask.Result, true);
            }
            else
            {
               // Call the progressCallback with false to indicate that this task is
               // still being processed.
               progressCallback.Invoke(curTask, null, false);
            }
         }
      }

      /// <summary>
      /// Cancels the specified task. Delegates the cancelation to ClientSideTask.
      /// </summary>
      /// <param name="task">The task to cancel.</param>
      public void CancelTask(TaskInterop task)
      {
         ClientSideTask clientSideTask = (ClientSideTask)task;
         // Tasks that cannot be cancelled raise NotSupportedException with the task uid rather
         // than being ignored.
         if (clientSideTask.IsCancelable)
         {
            clientSideTask.Cancel();
         }
         else
         {
            throw new System.NotSupportedException(
               string.Format(Strings.Sdk_Task_ClientSideTaskCoreServiceProvider_CancelTask_NotCancellable,
                  task.Uid));
         }
      }

      /// <summary>
      /// Method for converting between the task result from the cloud service
      /// and the result we expose to the user. For
      /// outrigger services, the task result object is the actual result type
      /// and no conversion has to be done.
      /// </summary>
      /// <param name="task">Task whose result is used when converting
      /// <paramref name="taskInfo"/>.</param>
      /// <param name="taskInfo">Object returned from the service's Task WSDL
      /// result object. It actually comes from the task result, not from
      /// taskInfo.result</param>
      /// <returns>The converted value of
      /// <paramref name="taskInfo"/>.</returns>
      public object ConvertResult(TaskInterop task, object taskInfo)
      {
         // Client side tasks need no conversion here, and the value returned is always null.
         return null;
      }

      /// <summary>
      /// Resolves the given locators to uids. If the parameter connectionIdList
      /// is not null the search is limited to the specified connections.
      /// <seealso cref="ResolveTaskLocatorToUid"/>
      /// </summary>
      /// <param name="locators">The locators to be resolved.</param>
      /// <param name="connectionUids">If not null, only these connections
      /// are searched from the given locators.</param>
      /// <returns>A map from the given locators to the list of uids.</returns>
      public IDictionary<string, List<string>> ResolveTaskLocatorToUid(
         IList<string> locators, IList<string> connectionUids)
      {
         if (locators == null)
         {
            throw new System.ArgumentNullException("locators");
         }
         if (connectionUids == null)
         {
            throw new System.ArgumentNullException("connectionUids");
         }

         // Client side tasks are only under the local root, so any request that leaves it out
         // resolves to nothing.
         if(!connectionUids.Contains(DistinguishedName.LocalRootDn))
         {
            return new Dictionary<string, List<string>>();
         }

         KeyToListMap<string, string> map = new KeyToListMap<string, string>();

         foreach (string locator in locators)
         {
            bool isDn = DistinguishedName.IsDistinguishedName(locator);
            // Locators that are already distinguished names get no entry in the map from this
            // provider.
            if (!isDn)
            {
               // A locator that does not parse as a GUID is mapped to null rather than skipped.
               string uid = ExpandLocatorToClientSideTaskUid(locator);
               map.Add(locator, uid);
            }
         }
         return map.InternalDictionary;
      }

      /// <summary>
      /// Gets the uid of a client side task by a given task id.
      /// </summary>
      /// <param name="locator">Normally a task id.</param>
      /// <returns>The uid of a client side task.</returns>
      private string ExpandLocatorToClientSideTaskUid(string locator)
      {
         System.Guid id;
         try
         {
            id = new System.Guid(locator);
         }
         catch (System.FormatException)
         {
            return null;
         }
         // The uid is the local root DN with a ClientSideTask RDN holding the normalized GUID
         // text, so different spellings of the same GUID resolve to one uid.
         string uid = DistinguishedName.AppendRdn(DistinguishedName.LocalRootDn,
            "ClientSideTask", id.ToString());
         return uid;
      }

      /// <summary>
      /// Register ClientSideTask to the task list. This method is called
      /// from NewTask method.
      /// </summary>
      /// <param name="task">ClientSideTask to be registered.</param>
      public void RegisterClientSideTask(ClientSideTask task)
      {
         lock (((System.Collections.ICollection)_clientSideTaskList).SyncRoot)
         {
            // Pruning on every register keeps the list from growing with finished tasks even when
            // it is never queried.
            RemoveExpiredTasks(_clientSideTaskList);
            _clientSideTaskList.Add(task);
         }
      }

      /// <summary>
      /// Remove ClientSideTask from the task list. This method is called
      /// from RemoveTask method.
      /// </summary>
      /// <param name="task">ClientSideTask to be removed.</param>
      public bool UnregisterClientSideTask(ClientSideTask task)
      {
         lock (((System.Collections.ICollection)_clientSideTaskList).SyncRoot)
         {
            // Returns false when the task was not registered or had already expired and been
            // removed.
            return _clientSideTaskList.Remove(task);
         }
      }

      private static void RemoveExpiredTasks(List<ClientSideTask> taskList)
      {
         for (int i = 0; i < taskList.Count; i++)
         {
            ClientSideTask task = taskList[i];

            if (task.FinishTime.HasValue)
            {
               // Remove task that is stored in the task list more than
               // 5 minutes after the task has been finished.
               if (task.FinishTime.Value < System.DateTime.Now.AddMinutes(-5))
               {
                  taskList.RemoveAt(i);
                  // Step the index back after RemoveAt so the item that moved into slot i is still
                  // checked.
                  i--;
               }
            }
         }
      }
   }
}
