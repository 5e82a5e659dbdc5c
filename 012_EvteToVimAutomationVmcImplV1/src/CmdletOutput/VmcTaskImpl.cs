using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using evteto.model;
using evteto.vmc.model;
using sdkInterop = EvteTo.VimAutomation.Sdk.Interop;
using sdkTypes = EvteTo.VimAutomation.Sdk.Types;
using vmcTypes = EvteTo.VimAutomation.Vmc.Types;
using static EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using vapi = evteto.vapi.data;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   /// <summary>
   /// Wraps a server task from any of three model namespaces in one shape, so task cmdlets can show
   /// state, progress and parameters without caring which API produced it.
   /// </summary>
   class VmcTaskImpl : VmcNamedObjectImpl, sdkInterop.V1.Task.TaskInterop
   {
      public string TaskType { get; }
      public string ErrorMessage { get; }
      public TaskState State { get; }
      public bool IsCancelable { get; }
      public float PercentComplete { get; }
      public DateTime StartTime { get; }
      public DateTime? FinishTime { get; }
      public string ObjectId { get; set; }
      public Object Result { get; }
      public string Description { get; }      
      public Dictionary<string, string> Parameters { get; }

      /// <summary>
      /// Creates EvteTo Cloud on AWS SDDC inventory task object
      /// </summary>
      /// <param name="task"></param>
      /// <param name="connectionId"></param>
      /// <param name="description"></param>
      public VmcTaskImpl(evteto.vmc.model.Task task, string connectionId, string description = null)
         : base(task.GetId(), task.GetTaskType(), "Task", connectionId)
      {
         // Status strings outside the mapped set, and null or empty ones, yield TaskState.Unknown
         // rather than throwing.
         State = ConvertToSdkTaskState(task.GetStatus());

         // Reported as cancelable for every task regardless of its status; the provider decides
         // what a cancel request actually does.
         IsCancelable = true;
         // A missing progress value is shown as 0 percent rather than null.
         PercentComplete = task.GetProgressPercent() ?? 0;
         // A missing start time becomes DateTime.MinValue converted to local time, not null,
         // unlike FinishTime.
         StartTime = task.GetStartTime().GetValueOrDefault().LocalDateTime;
         // Stays null while the task has no end time, which lets callers tell a running task from
         // a finished one.
         FinishTime = task.GetEndTime()?.LocalDateTime;

         // Note: "resource_id" is the "target" of the operation
         // e.g. for an operation to create an Sddc, this will be the id of the Sddc
         ObjectId = task.GetResourceId();

         Description = description;
         // No result object is carried; callers read the affected resource through ObjectId
         // instead.
         Result = null;

         ErrorMessage = task.GetErrorMessage();
         TaskType = task.GetTaskType();

         // May be null when the task has no params, so consumers must check before enumerating.
         Parameters = PopulateParameters(task);

         // Registration must come last, after every property is set, so the provider sees a fully
         // built task.
         CoreService.TaskService.AssociateTaskWithProvider(this, VmcTaskServiceProvider.GetInstance());

      }

      /// <summary>
      /// Creates EvteTo Cloud on AWS SDDC inventory task object
      /// </summary>
      /// <param name="task"></param>
      /// <param name="connectionId"></param>
      /// <param name="description"></param>
      public VmcTaskImpl(evteto.model.Task task, string connectionId, string description = null)
         : base(task.GetId(), task.GetTaskType(), "Task", connectionId)
      {
         // Same conversion as the other constructors; the three must stay in step so tasks look
         // alike whatever their source.
         State = ConvertToSdkTaskState(task.GetStatus());

         IsCancelable = true;
         PercentComplete = task.GetProgressPercent() ?? 0;
         StartTime = task.GetStartTime().GetValueOrDefault().LocalDateTime;
         FinishTime = task.GetEndTime()?.LocalDateTime;

         // Note: "resource_id" is the "target" of the operation
         // e.g. for an operation to create an Sddc, this will be the id of the Sddc
         ObjectId = task.GetResourceId();

         Description = description;
         Result = null;

         ErrorMessage = task.GetErrorMessage();
         TaskType = task.GetTaskType();

         Parameters = PopulateParameters(task);

         CoreService.TaskService.AssociateTaskWithProvider(this, VmcTaskServiceProvider.GetInstance());
      }

      /// <summary>
      /// Creates EvteTo Cloud on AWS SDDC inventory task object
      /// </summary>
      /// <param name="task"></param>
      /// <param name="connectionId"></param>
      /// <param name="description"></param>
      public VmcTaskImpl(evteto.vmc.draas.model.Task task, string connectionId, string description = null)
         : base(task.GetId(), task.GetTaskType(), "Task", connectionId)
      {
         // Same conversion as the other constructors; the three must stay in step so tasks look
         // alike whatever their source.
         State = ConvertToSdkTaskState(task.GetStatus());

         IsCancelable = true;
         PercentComplete = task.GetProgressPercent() ?? 0;
         StartTime = task.GetStartTime().GetValueOrDefault().LocalDateTime;
         FinishTime = task.GetEndTime()?.LocalDateTime;

         // Note: "resource_id" is the "target" of the operation
         // e.g. for an operation to create an Sddc, this will be the id of the Sddc
         ObjectId = task.GetResourceId();

         Description = description;
         Result = null;

         ErrorMessage = task.GetErrorMessage();
         TaskType = task.GetTaskType();

         Parameters = PopulateParameters(task);

         CoreService.TaskService.AssociateTaskWithProvider(this, VmcTaskServiceProvider.GetInstance());
      }

      /// <summary>
      /// CANCELING counts as still running and CANCELED as finished, so a canceled task is never
      /// reported as Failed.
      /// </summary>
      private TaskState ConvertToSdkTaskState(string status)
      {
         // For simplicity, we have a defined linear map for the task statuses
         TaskState state = TaskState.Unknown;
         if (!string.IsNullOrEmpty(status))
         {
            switch (status)
            {
               case "STARTED":
               case "CANCELING":
                  state = TaskState.Started;
                  break;
               case "FINISHED":
               case "CANCELED":
                  state = TaskState.Finished;
                  break;
               case "FAILED":
                  state = TaskState.Failed;
                  break;
            }
         }

         return state;
      }

      /// <summary>
      /// Flattens the task params into strings; a null value stays null, and the whole result is
      /// null when any step of the chain is missing.
      /// </summary>
      internal Dictionary<string, string> PopulateParameters(evteto.vmc.model.Task task)
      {
         var parameters = task?.GetParams()?._GetDataValue()?.GetFields();

         if (parameters == null)
            return null;

         // ToDictionary throws on duplicate keys, so the field names are expected to be unique.
         return parameters
            .ToDictionary(
                p => p.Key,
                p => p.Value?.ToString());

      }

      /// <summary>
      /// Same flattening as the overload above, for the other task model.
      /// </summary>
      internal Dictionary<string, string> PopulateParameters(evteto.model.Task task)
      {
         var parameters = task?.GetParams()?._GetDataValue()?.GetFields();

         if (parameters == null)
            return null;

         return parameters
            .ToDictionary(
                p => p.Key,
                p => p.Value?.ToString());

      }

      /// <summary>
      /// Same flattening as the overload above, for the third task model.
      /// </summary>
      internal Dictionary<string, string> PopulateParameters(evteto.vmc.draas.model.Task task)
      {
         var parameters = task?.GetParams()?._GetDataValue()?.GetFields();

         if (parameters == null)
            return null;


         return parameters
            .ToDictionary(
                p => p.Key,
                p => p.Value?.ToString());

      }
   }
}
