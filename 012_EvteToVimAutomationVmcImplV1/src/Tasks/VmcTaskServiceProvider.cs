/*
 * Finds, polls, cancels and converts tasks that belong to VMC connections, through one shared
 * instance guarded by a lock. A task UID carries its connection DN, which picks the client from
 * the cmdlet service's client list, and an RDN value, which is the id passed to that client's task
 * service. CheckTaskCompletion refreshes the caller's remaining tasks one client at a time. It
 * reports each refreshed task through the progress callback or the error service, then moves
 * finished tasks out of the caller's list. The begin and end polling hooks do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Cis.Core.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Tasks
{
   internal class VmcTaskServiceProvider : TaskCoreServiceProvider
   {
      internal static VmcTaskServiceProvider GetInstance()
      {
         // The instance is created lazily under the lock, so concurrent first calls share one
         // object.
         lock (_lockObject)
         {
            if (_instance == null)
            {
               _instance = new VmcTaskServiceProvider();
            }
         }
         return _instance;
      }
      public IEnumerable<TaskInterop> GetTaskList(IEnumerable<string> uidList, IEnumerable<string> connectionUidList)
      {
         // Connection ids with no matching client are dropped. If uidList is null, idList stays
         // null and null is handed to GetTasks for every client.
         return connectionUidList
             .Select(connection => CmdletServiceFactory.CmdletService.ClientList.FirstOrDefault(c => c.ConnectionId == connection))
             .Where(client => client != null)
             .SelectMany(client =>
             {
                TaskService taskService = client.TaskService;
                // Only UIDs whose connection DN equals this client's id are kept, reduced to their
                // RDN values.
                var idList = uidList?.Where(uid => DistinguishedName.GetConnectionDn(uid) == client.ConnectionId).Select(DistinguishedName.GetRdnValue).ToArray();
                var taskList = taskService.GetTasks(idList);
                return taskList;
             });
      }
      public void BeginTaskCompletionPoll(List<TaskInterop> taskList)
      {}
      public void EndTaskCompletionPoll()
      {}
      public void CheckTaskCompletion(List<TaskInterop> remainingTaskList, out List<TaskInterop> completedTaskList, ProgressCallback progressCallback)
      {
         var tempCompletedTaskList = new List<TaskInterop>();

         // ToList takes a snapshot of the client list before iterating it.
         CmdletServiceFactory.CmdletService.ClientList.ToList().ForEach(client => 
         {
            // A task is refreshed only by the client whose id matches the connection DN in its
            // UID. A client with no such tasks skips the service call.
            TaskInterop[] taskIdListForClient = remainingTaskList.Where(task => client.ConnectionId == DistinguishedName.GetConnectionDn(task.Uid)).ToArray();
            List<TaskInterop> refreshedTaskList = taskIdListForClient.Length > 0 ?
               client.TaskService.GetTasks(taskIdListForClient).ToList() :
               new List<TaskInterop>();

            refreshedTaskList.ForEach(task =>
            {
               ReportTaskProgress((VmcTaskImpl)task, progressCallback);
            });

            // Only Success and Error count as finished; any other state leaves the task in the
            // remaining list for the next poll.
            tempCompletedTaskList.AddRange(refreshedTaskList.Where(task => task.State == Sdk.Types.V1.TaskState.Success ||
                                                                           task.State == Sdk.Types.V1.TaskState.Error).ToList());

            // The ids come from every task completed so far, including those of earlier clients,
            // and RemoveAll matches them by Id.
            var completedTaskIdList = tempCompletedTaskList.Select(task => task.Id).ToArray();
            remainingTaskList.RemoveAll(task => completedTaskIdList.Contains(task.Id));
         });

         completedTaskList = tempCompletedTaskList;
      }

      private void ReportTaskProgress(VmcTaskImpl task, ProgressCallback progressCallback)
      {
         // If there is an error, report it with the error message.
         if (task.State == Sdk.Types.V1.TaskState.Error)
         {
            // A failed task becomes a CisException carrying its message, object id and connection
            // id. The progress callback is not invoked for it.
            var exception = new CisException(
                  "VmcImpl_VmcTaskServiceProvider_ReportTaskProgress",
                  ErrorCategory.NotSpecified,
                  task.ErrorMessage,
                  VimExceptionSeverity.Error,
                  task.ObjectId,
                  null,
                  null,
                  task.GetClient().ConnectionId);
                       
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
            return;
         }

         object taskInfo = null;
         if (task.State == Sdk.Types.V1.TaskState.Success)
         {
            taskInfo = ConvertResult(task, null);
         }  

         // A success whose conversion returns null falls through and is reported like an
         // unfinished task, with null and false.
         if (taskInfo != null)
         {
            progressCallback(task, taskInfo, true);
            return;
         }

         progressCallback(task, null, false);
      }

      #region VimService task execution method

      public void CancelTask(TaskInterop task)
      {
         var vmcTask = task as VmcTaskImpl;
         // Tasks that are not VmcTaskImpl are ignored.
         vmcTask?.GetClient().TaskService.CancelTask(task.Id);
      }

      public object ConvertResult(TaskInterop task, object taskInfo)
      {
         var vmcTask = task as VmcTaskImpl;
         // The taskInfo argument is not used. The result comes from the client's default
         // organization, the task and its task type.
         return ResultConverter.Convert(vmcTask.GetClient().DefaultOrganization, vmcTask, vmcTask.TaskType, vmcTask.GetClient());
      }

      #endregion VimService task execution method

      /// <summary>
      /// Takes a list of strings targeting Tasks and returns a dictionary of UIDs from those strings utilizing a given list of possible connection UIDs
      /// </summary>
      /// <param name="locatorList">A list of strings that can be used to find tasks</param>
      /// <param name="connectionUidList">A list of connection UIDs that can be used to construct UIDs</param>
      /// <returns>A dictionary of UIDs that map to the locator UIDs</returns>
      public IDictionary<string, List<string>> ResolveTaskLocatorToUid(IList<string> locatorList, IList<string> connectionUidList)
      {
         KeyToListMap<string, string> taskLocatorMapToUid = new KeyToListMap<string, string>();

         foreach (string locator in locatorList)
         {
            foreach (string connectionUid in connectionUidList)
            {
               // Only connections whose RDN key is CisServer yield a UID. For example, locator x
               // with two such connections gets two UIDs under key x, and a locator with none
               // never reaches Add.
               if (DistinguishedName.GetRdnKey(connectionUid) == "CisServer")
               {
                  var cmdletClientImpl = new VmcCmdletClientImpl(VmcServiceFactory.VmcCoreService.ClientManager.
                                                                  GetVmcClientByConnectionId(connectionUid));

                  string uid = VmcObjectImpl.CreateUid(locator, "Task", connectionUid);
                  taskLocatorMapToUid.Add(locator, uid);
               }
            }
         }
         // The map's internal dictionary is returned, not a copy made here.
         return taskLocatorMapToUid.InternalDictionary;
      }

      /// <summary>
      /// Set once by GetInstance and shared by all callers.
      /// </summary>
      private static VmcTaskServiceProvider _instance;
      private static readonly object _lockObject = new object();
   }
}
