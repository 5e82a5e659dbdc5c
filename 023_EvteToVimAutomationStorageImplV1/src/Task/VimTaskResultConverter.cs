/*
 * Converts the result of a finished storage task into its output object, or returns false to
 * decline. It first rejects task infos that are not StorageCmdletTaskInfo, then resolves the
 * storage client for the task's connection id. vSAN infos are routed to the vSAN service converter
 * and CNS infos to the CNS service converter. In either branch, a task state other than Success
 * throws a terminating exception instead of converting.
 */
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Cns;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using TaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task
{
    public static class VimTaskResultConverter
    {
        #region Public static methods

        public static bool TaskResultConverterDelegate(TaskInterop task, TaskInfo taskInfo,
            out object convertedResult)
        {
            var cmdletTaskInfo = task.CmdletTaskInfo;
            // A null CmdletTaskInfo also fails this type test, so it too returns false with a null
            // result.
            if (!(cmdletTaskInfo is StorageCmdletTaskInfo))
            {
                convertedResult = null;
                return false;
            }

            // The client lookup runs before the type branches, so it happens even for storage
            // infos that match neither branch and end in false.
            var storageClient = StorageServiceFactory.StorageCoreService.ClientManager
                .GetClientByConnectionId(task.GetClient().ConnectionId);

            // vSAN is tested before CNS, so an info that matched both would take this branch.
            if (cmdletTaskInfo is VsanTaskInfo)
            {
                // Any state other than Success throws, not only an error state.
                if (taskInfo.State != TaskState.Success)
                {
                    // The as cast yields null when Error is not a LocalizedMethodFault. The
                    // exception message is the localized prefix followed by this text.
                    var errorMessage =
                        VsanProxyObjectHelper.GetErrorMessageFromVsanError(
                            taskInfo.Error as LocalizedMethodFault, taskInfo.Entity);
                    throw new Sdk.Types.V1.ErrorHandling.VimException.VimException(
                        "Storage_Impl_TaskResultConverter_TaskNotSucceeded",
                        ErrorCategory.NotSpecified,
                            $"{Strings.Storage_Impl_TaskResultConverter_TaskNotSucceeded} {errorMessage}", VimExceptionSeverity.Terminating, null, null);
                }

                return storageClient.VsanService.VsanTaskResultConverter(task, taskInfo,
                    out convertedResult);
            }

            if (cmdletTaskInfo is CnsTaskInfo)
            {
                // Same failure handling as the vSAN branch, including the vSAN helper for the
                // error text.
                if (taskInfo.State != TaskState.Success)
                {
                    var errorMessage =
                        VsanProxyObjectHelper.GetErrorMessageFromVsanError(
                            taskInfo.Error as LocalizedMethodFault, taskInfo.Entity);
                    throw new Sdk.Types.V1.ErrorHandling.VimException.VimException(
                        "Storage_Impl_TaskResultConverter_TaskNotSucceeded",
                        ErrorCategory.NotSpecified,
                            $"{Strings.Storage_Impl_TaskResultConverter_TaskNotSucceeded} {errorMessage}", VimExceptionSeverity.Terminating, null, null);
                }

                return storageClient.CnsService.CnsTaskResultConverter(task, taskInfo,
                    out convertedResult);
            }

            convertedResult = null;
            return false;
        }

        #endregion
    }
}
