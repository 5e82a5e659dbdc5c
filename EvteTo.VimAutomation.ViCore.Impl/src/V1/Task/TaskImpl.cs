/*
 * Wraps a server task view, reading each property from the view's Info on every get.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Util10.Task;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Task
{
   /// <summary>
   /// A task of the VI server as it stood when read.
   /// </summary>
   public class TaskImpl : TaskInteropBase
   {
      public TaskImpl(VIAutomationImpl client, EvteTo.Vim.Task view, CmdletTaskInfo cmdletTaskInfo)
         : base(client, view, "Task")
      {
         View = view;
         CmdletTaskInfo = cmdletTaskInfo;
      }

      internal EvteTo.Vim.Task View { get; }

      /// <summary>
      /// Builds a new TaskInfoImpl on each access.
      /// </summary>
      internal TaskInfoImpl Info => new TaskInfoImpl(View.Info);

      public override CmdletTaskInfo CmdletTaskInfo { get; set; }

      public override string Name => View.Info.Name;

      public override string Description => View.Info.DescriptionId;

      /// <summary>
      /// Converts by enum name, so the server's state name must match a TaskState name.
      /// </summary>
      public override TaskState State => CommonUtil.ConvertEnumNameBased<TaskState>(View.Info.State);

      public override bool IsCancelable => View.Info.Cancelable;

      /// <summary>
      /// Success always reports 100; otherwise it reports Progress, or 0 when Progress is null.
      /// </summary>
      public override float PercentComplete => State == TaskState.Success ? 100 : View.Info.Progress ?? 0;

      /// <summary>
      /// Falls back to QueueTime when the task has no StartTime, then converts to local time.
      /// </summary>
      public override DateTime StartTime => (View.Info.StartTime ?? View.Info.QueueTime).ToLocalTime();

      public override DateTime? FinishTime => View.Info.CompleteTime?.ToLocalTime();

      /// <summary>
      /// Null when the task has no entity.
      /// </summary>
      public override string ObjectId => View.Info.Entity?.ToString();

      public override object Result => View.Info.Result;
   }
}
