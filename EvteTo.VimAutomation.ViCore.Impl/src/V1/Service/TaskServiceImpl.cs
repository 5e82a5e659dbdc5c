using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.ViCore.Impl.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using TaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// The tasks of one server. Each task handed out is known to the core task service, so the
   /// cmdlets can wait on it.
   /// </summary>
   public class TaskServiceImpl : TaskServiceBase
   {
      private readonly VIAutomationImpl _client;

      public TaskServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      /// <summary>
      /// The task of that uid or id, read now.
      /// </summary>
      internal TaskImpl Read(string uid, CmdletTaskInfo cmdletTaskInfo)
      {
         var id = DistinguishedName.IsDistinguishedName(uid) ? DistinguishedName.GetRdnValue(uid) : uid;
         return new TaskImpl(_client, (EvteTo.Vim.Task)_client.Connectivity.ViNetClient.GetView(new ManagedObjectReference(id), null), cmdletTaskInfo);
      }

      private TaskImpl Handed(TaskImpl task)
      {
         CoreServiceFactory.CoreService.TaskService.AssociateTaskWithProvider(task, ViCoreServiceFactory.ViCoreService.TaskProvider);
         return task;
      }

      public override TaskInterop GetTaskById(string uid, CmdletTaskInfoProvider cmdletTaskInfoProvider)
      {
         var task = Read(uid, null);
         task.CmdletTaskInfo = cmdletTaskInfoProvider?.Invoke(task);
         return Handed(task);
      }

      /// <summary>
      /// The server's recent tasks in that state (all of them when state is null).
      /// </summary>
      public override TaskInterop[] GetTask(TaskState? state)
      {
         var vim = _client.Connectivity.ViNetClient;
         var manager = (TaskManager)vim.GetView(vim.ServiceContent.TaskManager, null);
         return (manager.RecentTask ?? new ManagedObjectReference[0]).Select(m => Read(m.ToString(), null))
            .Where(t => state == null || t.State == state).Select(Handed).ToArray<TaskInterop>();
      }

      public override void WaitForTask(TaskInterop task, ProgressCallback progressCallback)
      {
         CoreServiceFactory.CoreService.TaskService.WaitForTask(new[] { task }, progressCallback ?? ((t, result, write) => { }));
      }
   }
}
