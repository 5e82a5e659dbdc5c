using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using ViCoreTaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Task
{
   /// <summary>
   /// The core task service's provider for VI server tasks: reads them again on each poll and
   /// hands a finished task's result through the converters the components added.
   /// </summary>
   public class ViCoreTaskProviderImpl : ViCoreTaskCoreServiceProvider
   {
      private readonly List<TaskResultConverterDelegate> _converters = new List<TaskResultConverterDelegate>();

      public void AddTaskResultConverter(TaskResultConverterDelegate converter)
      {
         lock (_converters) _converters.Add(converter);
      }

      public bool RemoveTaskResultConverter(TaskResultConverterDelegate converter)
      {
         lock (_converters) return _converters.Remove(converter);
      }

      private static VIAutomationImpl ClientOf(string uid)
      {
         return (VIAutomationImpl)ViCore.Interop.V1.ViCoreServiceFactory.ViCoreService.ClientManager
            .TryGetClientByConnectionId(DistinguishedName.GetConnectionDn(uid));
      }

      /// <summary>
      /// The tasks of uidList on VI server connections; the recent tasks of each connection when
      /// uidList is null.
      /// </summary>
      public IEnumerable<TaskInterop> GetTaskList(IEnumerable<string> uidList, IEnumerable<string> connectionUidList)
      {
         if (uidList == null)
         {
            return (connectionUidList ?? new string[0]).Select(ClientOf).Where(c => c != null)
               .SelectMany(c => c.Tasks.GetTask(null)).ToList();
         }
         return uidList.Where(u => DistinguishedName.IsOnConnection(u, "VIServer") && DistinguishedName.GetRdnKey(u) == "Task")
            .Select(u => ClientOf(u)?.Tasks.Read(u, null)).Where(t => t != null).ToList();
      }

      public void BeginTaskCompletionPoll(List<TaskInterop> taskList)
      {
      }

      public void EndTaskCompletionPoll()
      {
      }

      public void CheckTaskCompletion(List<TaskInterop> remainingTaskList, out List<TaskInterop> completedTaskList,
         ProgressCallback progressCallback)
      {
         completedTaskList = new List<TaskInterop>();
         foreach (TaskImpl task in remainingTaskList.ToList())
         {
            var current = task.Client.Tasks.Read(task.Uid, task.CmdletTaskInfo);
            if (current.State == TaskState.Success || current.State == TaskState.Error)
            {
               // Off the list before its result is converted: a failed task whose conversion throws ends with that error.
               completedTaskList.Add(task);
               remainingTaskList.Remove(task);
               progressCallback(current, ConvertResult(current, current.Info), true);
            }
            else
            {
               progressCallback(current, null, false);
            }
         }
      }

      /// <summary>
      /// Tasks of the VI server stand-in end when they are started, so none is left to cancel.
      /// </summary>
      public void CancelTask(TaskInterop task)
      {
         if (task.State != TaskState.Success && task.State != TaskState.Error)
         {
            throw new NotSupportedException();
         }
      }

      /// <summary>
      /// The first converter that takes the task gives the result; otherwise the server's result.
      /// A failed task throws its error.
      /// </summary>
      public object ConvertResult(TaskInterop task, object taskInfo)
      {
         var info = (Sdk.Interop.V1.Task.TaskInfo)taskInfo;
         List<TaskResultConverterDelegate> converters;
         lock (_converters) converters = new List<TaskResultConverterDelegate>(_converters);
         foreach (var converter in converters)
         {
            if (converter((ViCoreTaskInterop)task, info, out var result))
            {
               return result;
            }
         }
         if (info.State == TaskState.Error)
         {
            var error = ((TaskImpl)task).View.Info.Error;
            throw ((TaskImpl)task).Client.ErrorService.ConvertRawServerException("ViCore_ViCoreTaskProviderImpl_TaskFailed",
               new EvteTo.Vim.VimException(error?.LocalizedMessage, error?.Fault));
         }
         return info.Result;
      }

      public IDictionary<string, List<string>> ResolveTaskLocatorToUid(IList<string> locatorList, IList<string> connectionUidList)
      {
         var result = new Dictionary<string, List<string>>();
         foreach (var locator in locatorList.Where(l => !DistinguishedName.IsDistinguishedName(l) && l.StartsWith("Task-")))
         {
            result[locator] = connectionUidList.Where(c => DistinguishedName.GetRdnKey(c) == "VIServer")
               .Select(c => DistinguishedName.AppendRdn(c, "Task", locator)).ToList();
         }
         return result;
      }
   }
}
