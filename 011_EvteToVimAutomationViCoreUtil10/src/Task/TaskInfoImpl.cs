/*
 * Holds one task's details in the SDK TaskInfo shape, filled from either an API TaskInfo or a
 * CisTask. After construction the values sit in plain fields behind read-write properties that
 * perform no checks. Both constructors convert times to local time and flatten object references
 * to text. Fields that a source has no counterpart for are left at their defaults.
 */
using System;

namespace EvteTo.VimAutomation.ViCore.Util10.Task
{
   public class TaskInfoImpl : EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo
   {
      #region Fields

      private bool _cancelable;
      private bool _cancelled;
      private string _task;
      private DateTime _queueTime;
      private int? _progress;

      private Sdk.Types.V1.TaskState _state;
      private DateTime? _startTime;
      private object _result;
      private object _reason;
      private string _name;
      private string[] _locked;
      private string _key;
      private int _eventChainId;
      private object _error;
      private string _entityName;
      private string _entity;
      private string _descriptionId;
      private DateTime? _completeTime;

      public TaskInfoImpl(EvteTo.Vim.TaskInfo apiInfo)
      {
         // A managed object reference becomes one string: type, then '-', then value. For example,
         // type Task with value task-12 gives 'Task-task-12'.
         _task = string.Concat(apiInfo.Task.Type, "-", apiInfo.Task.Value);
         _state = Sdk.Util10.CommonUtil.ConvertEnumNameBased<Sdk.Types.V1.TaskState>(apiInfo.State);
         // ToLocalTime treats a value of unspecified kind as UTC and leaves one already marked
         // local unchanged, so the resulting time depends on the Kind the API delivered.
         _startTime = apiInfo.StartTime.HasValue ? (DateTime?)apiInfo.StartTime.Value.ToLocalTime() : null;
         _result = apiInfo.Result;
         _reason = apiInfo.Reason;
         _queueTime = apiInfo.QueueTime.ToLocalTime();
         _progress = apiInfo.Progress;
         _name = apiInfo.Name;
         // A null Locked list stays null rather than becoming an empty array. Otherwise each
         // locked reference is flattened in the same Type-Value form, keeping its order.
         if (apiInfo.Locked != null)
         {
            _locked = new string[apiInfo.Locked.Length];
            for (int index = 0; index < apiInfo.Locked.Length; index++)
               _locked[index] = string.Concat(apiInfo.Locked[index].Type, "-", apiInfo.Locked[index].Value);
         }
         else
            _locked = null;

         _key = apiInfo.Key;
         _eventChainId = apiInfo.EventChainId;
         _error = apiInfo.Error;
         _entityName = apiInfo.EntityName;

         // Without the null check, reading Entity.Type on an absent entity would throw; an absent
         // entity stays null instead.
         _entity = apiInfo.Entity != null ? string.Concat(apiInfo.Entity.Type, "-", apiInfo.Entity.Value) : null;

         _descriptionId = apiInfo.DescriptionId;
         _completeTime = apiInfo.CompleteTime.HasValue ? (DateTime?)apiInfo.CompleteTime.Value.ToLocalTime() : null;
         _cancelled = apiInfo.Cancelled;
         _cancelable = apiInfo.Cancelable;
      }

      /// <summary>
      /// This source sets no queue time, lock list, key, event chain id or entity fields, so
      /// QueueTime stays DateTime.MinValue, EventChainId stays 0 and the others stay null.
      /// </summary>
      public TaskInfoImpl(EvteTo.VimAutomation.ViCore.Types.V1.CisTask task)
      {
         _task = task.Id;
         _state = task.State;
         _startTime = task.StartTime.ToLocalTime();
         _result = task.Result;
         // Set to an empty string, not null, unlike the API constructor, which copies Reason as
         // given.
         _reason = string.Empty;
         // If PercentComplete carries a fraction, the explicit cast drops it, so 42.9 becomes 42.
         _progress = (int)task.PercentComplete;
         _name = task.Name;
         _error = task.Error;
         _descriptionId = task.Description;
         // FinishTime is copied first and converted only when present, so an unfinished task keeps
         // a null CompleteTime.
         _completeTime = task.FinishTime;
         if (_completeTime.HasValue) _completeTime = _completeTime.Value.ToLocalTime();
         // Only the Aborted state counts as cancelled.
         _cancelled = (task.State == Sdk.Types.V1.TaskState.Aborted);
         _cancelable = task.IsCancelable;
      }
      #endregion

      #region Properties

      public bool Cancelable
      {
         get { return _cancelable; }
         set { _cancelable = value; }
      }

      public bool Cancelled
      {
         get { return _cancelled; }
         set { _cancelled = value; }
      }

      public DateTime? CompleteTime
      {
         get { return _completeTime; }
         set { _completeTime = value; }
      }

      public string DescriptionId
      {
         get { return _descriptionId; }
         set { _descriptionId = value; }
      }

      public string Entity
      {
         get { return _entity; }
         set { _entity = value; }
      }

      public string EntityName
      {
         get { return _entityName; }
         set { _entityName = value; }
      }

      public object Error
      {
         get { return _error; }
         set { _error = value; }
      }

      public int EventChainId
      {
         get { return _eventChainId; }
         set { _eventChainId = value; }
      }

      public string Key
      {
         get { return _key; }
         set { _key = value; }
      }

      public string[] Locked
      {
         get { return _locked; }
         set { _locked = value; }
      }

      public string Name
      {
         get { return _name; }
         set { _name = value; }
      }

      public int? Progress
      {
         get { return _progress; }
         set { _progress = value; }
      }

      public DateTime QueueTime
      {
         get { return _queueTime; }
         set { _queueTime = value; }
      }

      public object Reason
      {
         get { return _reason; }
         set { _reason = value; }
      }

      public object Result
      {
         get { return _result; }
         set { _result = value; }
      }

      public DateTime? StartTime
      {
         get { return _startTime; }
         set { _startTime = value; }
      }

      public Sdk.Types.V1.TaskState State
      {
         get { return _state; }
         set { _state = value; }
      }

      public string Task
      {
         get { return _task; }
         set { _task = value; }
      }

      #endregion
   }
}
