/*
 * Converts finished vCenter task results into VDS objects. ResultConverter.Convert matches
 * TaskResultConverterDelegate and is registered with the core task provider by
 * VDComponentImpl.Initialize. It first settles on a final task state. A successful task goes
 * either to a cmdlet-supplied converter or to ConvertOnSuccess, which maps the task's
 * DescriptionId to a lookup through the VDS client services. A failed switch-creation task
 * carrying a fault message becomes an InvalidDeviceOperation. Every other case reports no
 * conversion with a null result.
 */
using EvteTo.Vim;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;

using TaskInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>Converts the result of a task to a VDS object.</summary>
   public class ResultConverter
   {
      /// <summary>
      /// A true return means convertedResult should replace the raw task result. This includes the
      /// failure branch, where the replacement is an error object. A false return always comes with
      /// a null convertedResult.
      /// </summary>
      internal static bool Convert(
         TaskInterop task, TaskInfo taskInfo, out object convertedResult)
      {
         bool isConverted;
         // The task object can lag behind the callback data. For example, if the task still
         // reports Running but taskInfo reports Success, the Success branch runs. A final state
         // already stored on the task is kept.
         var taskState = ((Sdk.Types.V1.Task)task).State;
         if (taskState == Sdk.Types.V1.TaskState.Error || taskState == Sdk.Types.V1.TaskState.Success)
         {
            // The task state is already final.
         }
         else
         {
            // Task is not updated yet. Get state from the callback data.
            taskState = taskInfo.State;
         }

         if (taskState == Sdk.Types.V1.TaskState.Success)
         {
            // Use the converter provided by the cmdlet
            var rcTask = task.CmdletTaskInfo as ResultConvertingCmdletTaskInfo;
            // A cmdlet converter takes over only when it exists and also declares
            // ConvertsOnSuccess; otherwise the DescriptionId table in ConvertOnSuccess decides.
            if (rcTask != null && rcTask.ConvertsOnSuccess)
            {
               convertedResult = rcTask.ConvertResultOnSuccess(task, taskInfo);
               isConverted = true;
            }
            else
            {
               isConverted = ConvertOnSuccess(task, taskInfo, out convertedResult);
            }
         }
         else
         {
            isConverted = false;
            convertedResult = null;

            // Check if there is an InvalidDeviceOperation for the CreateDistributedVirtualSwitch task. If there is, it
            // contains a fault message with a detailed sub-error
            if (taskInfo.DescriptionId == "Folder.createDistributedVirtualSwitch")
            {
               // Only the distributed switch creation task gets a failure conversion. Failures of
               // all other tasks return false.
               if (taskInfo.Error != null)
               {
                  var localMethFault = taskInfo.Error as LocalizedMethodFault;
                  // The IsEmpty check guards the FaultMessage[0] access below; only the first
                  // fault message's text is carried into the error.
                  if (localMethFault != null && localMethFault.Fault != null &&
                       !CommonUtil.IsEmpty(localMethFault.Fault.FaultMessage))
                  {
                     isConverted = true;
                     // The error is returned as the converted result with isConverted true, tagged
                     // with the connection id of the task's core client.
                     convertedResult = new ViCore.Types.V1.ErrorHandling.InvalidDeviceOperation(
                        "Client20_ResultConverter_CreateDistributedVirtualSwitch_Error",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation, 
                        localMethFault.Fault.FaultMessage[0].Message,
                        VimExceptionSeverity.Error,
                        null, null, null, ((ViCore.Interop.V1.VIObjectCoreInterop)task).GetClient().ConnectionId);
                  }
               }
            }
         }

         return isConverted;
      }

      private static bool ConvertOnSuccess(TaskInterop task, TaskInfo taskInfo, out object convertedResult)
      {
         // The VDS client is looked up by the connection id of the task's core client, so a
         // matching open connection is expected here.
         var client = VDServiceFactory.VDCoreService.ClientManager.GetClientByConnectionId(
            ((ViCore.Interop.V1.VIObjectCoreInterop)task).GetClient().ConnectionId);
         var isConverted = true;
         switch (taskInfo.DescriptionId)
         {
            // Creation puts the new switch's managed object reference in Result, which is turned
            // into a string id for the lookup.
            case "Folder.createDistributedVirtualSwitch":
            {
               convertedResult = client.VDSwitchService.GetVDSwitchById(
                  new[] { MoHelper.ConvertToStringId((ManagedObjectReference)taskInfo.Result)});
               break;
            }

            // Reconfigure and rollback act on an existing switch, so the task's Entity serves as
            // the id.
            case "dvs.EvtetoDistributedVirtualSwitch.reconfigure":
            case "dvs.EvtetoDistributedVirtualSwitch.rollback":
            {
               convertedResult = client.VDSwitchService.GetVDSwitchById(new[] { taskInfo.Entity });
               break;
            }

            case "dvs.DistributedVirtualPortgroup.reconfigure":
            {
               convertedResult = client.VDPortgroupService.GetVDPortgroup(new[] {taskInfo.Entity});
               break;
            }
            // Adding several portgroups yields the Entity value as is, with no portgroup lookup.
            case "dvs.EvtetoDistributedVirtualSwitch.addPortgroups":
            {
               convertedResult = taskInfo.Entity;
               break;
            }
            // As with switch creation, the new portgroup's reference comes from Result.
            case "dvs.EvtetoDistributedVirtualSwitch.addPortgroup":
            {
               convertedResult = client.VDPortgroupService.GetVDPortgroup(new[] { MoHelper.ConvertToStringId((ManagedObjectReference)taskInfo.Result)});
               break;
            }
            // Unlisted description ids leave the result unconverted, so the caller keeps the raw
            // task result.
            default:
            {
               isConverted = false;
               convertedResult = null;
               break;
            }
         }

         return isConverted;
      }
   }
}
