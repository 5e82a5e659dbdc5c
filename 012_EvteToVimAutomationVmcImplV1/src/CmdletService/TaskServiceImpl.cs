/*
 * Looks up tasks for the client's default organization across several task services. When ids or
 * tasks are given, the filter ORs one id-equality clause per id. Without them, the filter asks for
 * tasks created in the last seven days. After each service answers, ids it already matched are
 * dropped, so later services see only the remainder. Autoscaler lookups are made one id at a time.
 * Any exception is converted and passed to the core error service, and the tasks gathered before
 * the failure are still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   public class TaskServiceImpl : EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService.TaskService
   {
      private readonly VmcCmdletClientImpl cmdletClient;

      /// <summary>
      /// Each property access calls GetService again; the class keeps no stub of its own.
      /// </summary>
      private evteto.vmc.orgs.Tasks TasksApi
      {
         get
         {
            return cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.vmc.orgs.Tasks>();
         }
      }

      private evteto.api.Autoscaler AutoscalerTaskApi
      {
         get
         {
            return cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.api.Autoscaler>();
         }
      }

      private evteto.vmc.draas.Task DraasTaskApi
      {
         get
         {
            return cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.vmc.draas.Task>();
         }
      }

      public TaskServiceImpl(VmcCmdletClientImpl cmdletClient)
      {
         this.cmdletClient = cmdletClient;
      }

      /// <summary>
      /// Unlike the interface overload, this one skips the DRaaS task service and carries no
      /// descriptions.
      /// </summary>
      [Obsolete("Use the other method that accepts a task array instead of just the ids")]
      public IEnumerable<TaskInterop> GetTasks(string[] idList)
      {
         var outputTasks = new List<TaskInterop>();
         string filterString = null;

         if (idList != null && idList.Any())
         {
            // Ids "a" and "b" give "(id eq a) or (id eq b)". The ids are inserted as-is, without
            // quoting.
            filterString = String.Join(" or ", idList.ToList().Select(id => String.Format("(id eq {0})", id)));
         }
         else
         {
            // The cutoff is seven days before the current UTC time, formatted to whole seconds
            // with a literal trailing Z.
            string cutoffTime = DateTime.UtcNow.Subtract(TimeSpan.FromDays(7)).ToString("yyyy-MM-ddTHH:mm:ssZ");
            filterString = String.Format("(created gt {0})", cutoffTime);
         }

         try
         {
            var allVmcTasks = TasksApi.List(cmdletClient.DefaultOrganization, filterString);
            // A null list leaves vmcTasks null, which skips the block below.
            var vmcTasks = allVmcTasks?.Select(task => new VmcTaskImpl(task, cmdletClient.ConnectionId)).ToArray();
            if (vmcTasks != null && vmcTasks.Any())
            {
               var foundIds = vmcTasks.Select(r => r.Id);
               // Keeps only the ids the org task list did not return. In the no-id case idList
               // stays null, so the autoscaler pass is skipped.
               idList = idList?.Where(s => !foundIds.Contains(s)).ToArray();
               outputTasks.AddRange(vmcTasks);
            }

            if (idList != null)
            {
               // Sends one autoscaler request per remaining id and silently skips ids it returns
               // null for.
               foreach (var id in idList)
               {
                  var autoscalerTask = AutoscalerTaskApi.Get(cmdletClient.DefaultOrganization, id);
                  if (autoscalerTask != null)
                  {
                     outputTasks.Add(new VmcTaskImpl(autoscalerTask, cmdletClient.ConnectionId));
                  }
               }
            }

         }
         catch (Exception e)
         {
            // The error is reported rather than thrown, so the caller receives whatever
            // outputTasks held when the exception occurred.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e.ToCisException("Vmc_TaskServiceImpl_GetTasks"));
         }

         return outputTasks;
      }

      public void CancelTask(string id)
      {
         try
         {
            // Cancels by sending the "cancel" action through the org task update call. A failure
            // is reported, not thrown.
            TasksApi.Update(cmdletClient.DefaultOrganization, id, "cancel");
         }
         catch (Exception e)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e.ToCisException("Vmc_TaskServiceImpl_CancelTask"));
         }
      }

      /// <summary>
      /// This explicit interface implementation is reachable only through TaskService. It also
      /// queries the DRaaS task service and keeps the caller's descriptions.
      /// </summary>
      IEnumerable<TaskInterop> TaskService.GetTasks(TaskInterop[] tasks)
      {
         var outputTasks = new List<TaskInterop>();
         string filterString = null;
         var defaultOrganization = cmdletClient.DefaultOrganization;

         if (tasks != null && tasks.Any())
         {
            filterString = String.Join(" or ", tasks.Select(task => task.Id).ToList().Select(id => String.Format("(id eq {0})", id)));
         }
         else
         {
            string cutoffTime = DateTime.UtcNow.Subtract(TimeSpan.FromDays(7)).ToString("yyyy-MM-ddTHH:mm:ssZ");
            filterString = String.Format("(created gt {0})", cutoffTime);
         }

         try
         {
            var allVmcTasks = TasksApi.List(defaultOrganization, filterString);
            if (allVmcTasks != null && allVmcTasks.Any())
            {
               // Duplicate or null task ids make ToDictionary throw. That lands in the catch below
               // and ends the lookup early.
               var taskDescriptions = (tasks ?? new TaskInterop[0]).ToDictionary(task => task.Id, task => task.Description);
               // A task found here takes the description of the caller's task with the same id, or
               // null if none matches.
               var vmcTasks = allVmcTasks.Select(task => new VmcTaskImpl(task, cmdletClient.ConnectionId, taskDescriptions.TryGetValue(task.GetId(), out var description) ? description : null)).ToArray();
               var foundIds = vmcTasks.Select(r => r.Id);
               tasks = tasks?.Where(s => !foundIds.Contains(s.Id)).ToArray();
               outputTasks.AddRange(vmcTasks);
            }

            // Uses the same filter, but the description map is rebuilt from the already narrowed
            // tasks array. Only tasks the org list missed can lend a description here.
            var allDraasTasks = DraasTaskApi.List(defaultOrganization, filterString);
            if (allDraasTasks != null && allDraasTasks.Any())
            {
               var taskDescriptions = (tasks ?? new TaskInterop[0]).ToDictionary(task => task.Id, task => task.Description);
               var vmcTasks = allDraasTasks.Select(task => new VmcTaskImpl(task, cmdletClient.ConnectionId, taskDescriptions.TryGetValue(task.GetId(), out var description) ? description : null)).ToArray();
               var foundIds = vmcTasks.Select(r => r.Id);
               tasks = tasks?.Where(s => !foundIds.Contains(s.Id)).ToArray();
               outputTasks.AddRange(vmcTasks);
            }

            // Whatever neither list matched goes to the autoscaler, which keeps the caller's
            // description for each hit.
            if (tasks != null)
            {
               foreach (var task in tasks)
               {
                  var autoscalerTask = AutoscalerTaskApi.Get(defaultOrganization, task.Id);
                  if (autoscalerTask != null)
                  {
                     outputTasks.Add(new VmcTaskImpl(autoscalerTask, cmdletClient.ConnectionId, task.Description));
                  }
               }
            }
         }
         catch (Exception e)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e.ToCisException("Vmc_TaskServiceImpl_GetTasks"));
         }

         return outputTasks;
      }
   }
}
