using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1
{
   /// <summary>Converts the results of storage (vSAN) tasks.</summary>
   public static class TaskResultConverter
   {
      /// <summary>Conversion delegate for storage(Vasa, vSan) specific tasks results.</summary>
      /// <param name="task">The task object.</param>
      /// <param name="taskInfo">The task info.</param>
      /// <param name="convertedResult">The converted result.
      /// For sucesfuly completed tasks results the method returns the task result Indentity object of a corresponding type.</param>
      /// <returns>Returns true if the delegate processes the result, false otherwise.</returns>
      public static bool TaskResultConverterDelegate(
          TaskInterop task,
          EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo taskInfo,
          out object convertedResult)
      {         
         // Non-storage tasks return false with a null result so that other converters can handle
         // them.
         if (!IsStorageTask(taskInfo))
         {
            convertedResult = null;
            return false;
         }

         #region Check Task State
         // Only a localized fault gives a user-facing message; other errors fall back to ToString.
         var localizedFault = taskInfo.Error as EvteTo.Vim.LocalizedMethodFault;
		          // Any state other than Success throws, so a task still running is reported as a
		          // failure too.
		          if (taskInfo.State != EvteTo.VimAutomation.Sdk.Types.V1.TaskState.Success)
         {
             // When there is no error object, the task state is reported instead.
             var message = localizedFault != null && localizedFault.LocalizedMessage != null ? localizedFault.LocalizedMessage : (taskInfo.Error != null ? taskInfo.Error.ToString() : taskInfo.State.ToString());
            throw new VimException.VimException(
                "Storage_Impl_TaskResultConverter_TaskNotSucceeded",
                VimException.ErrorCategory.LocalizedUserFriendly,
                $"{Resources.Strings.Storage_Impl_TaskResultConverter_TaskNotSucceeded} {message}");
         }
         #endregion   

         bool resultProcessed = false;

         // The client is looked up by the task's connection so the vSAN service matches the
         // session the task ran on.
         var storageClient = VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(task.Client.ConnectionId);
         var vsanService = storageClient.VsanService;

         switch (taskInfo.Name)
         {
            // This task yields no result object, but it still counts as processed.
            case "RemoveDiskMapping_Task":
               convertedResult = null;
               resultProcessed = true;
               break;

            case "InitializeDisks_Task":
		            resultProcessed = vsanService.InitializeDisksResultConverter((EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop)task, taskInfo, out convertedResult);
               break;

            case "RemoveDisk_Task":
               resultProcessed = vsanService.RemoveDiskResultConverter(task, taskInfo, out convertedResult);
               break;

            // Unreachable while IsStorageTask and this switch list the same task names; a name
            // added to only one of them ends up here and returns false.
            default:
               convertedResult = null;
               break;
         }

         return resultProcessed;
      }

      /// <summary> Answers the question: is a given task a storage task ?</summary>
      /// <param name="taskInfo">The task info.</param>
      /// <returns>True if the task is a storage task, false otherwise.</returns>
      internal static bool IsStorageTask(EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo taskInfo)
      {
         // Keep this list in step with the switch cases in TaskResultConverterDelegate.
         if (taskInfo.Name == "RemoveDiskMapping_Task"          ||
             taskInfo.Name == "InitializeDisks_Task"            ||
             taskInfo.Name == "RemoveDisk_Task"                   )
         {
            return true;
         }

         return false;
      }
   }
}
