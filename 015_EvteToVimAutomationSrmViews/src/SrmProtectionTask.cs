/*
 * Represents the task that SrmProtectionGroup.ProtectVms and UnprotectVms return, and offers calls
 * to follow it: whether it has finished, its per-VM subtasks, its results and the resulting
 * protection status. Each call sends a fresh request with _this set to the task's reference, and
 * nothing is cached in the object. Failures leave through Client.ProcessException.
 */
using EvteTo.VimAutomation.Srm.Views.Utils;
using EvteTo.Vim;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views {
   public class SrmProtectionTask : SrmManagedObject {

      public SrmProtectionTask() {
      }

      public SrmProtectionTask(ManagedObjectReference moRef, SrmClient client
      ) : base(moRef, client) {
      }
      /// <summary>
      /// Per-VM subtasks arrive as a data-object array and are converted into
      /// SrmProtectionTaskVmTask views by InvokeServer.
      /// </summary>
      public System.Collections.Generic.List<SrmProtectionTaskVmTask> GetTasks() {
         try {
            WsdlTypes.GetTasksRequest requestWrapper = new WsdlTypes.GetTasksRequest();
            requestWrapper.GetTasks = new WsdlTypes.GetTasksRequestType();
            requestWrapper.GetTasks._this = this.This;
            WsdlTypes.GetTasksResponse response = Client.SrmService.GetTasks(requestWrapper);
        
            WsdlTypes.SrmProtectionTaskVmTask[] result1 = response.GetTasksResponse1;
            return InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmProtectionTaskVmTask, SrmProtectionTaskVmTask>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetTasks");
         }
      }

      /// <summary>
      /// The flag is passed through unchanged, so code that polls it must call again to get a new
      /// answer.
      /// </summary>
      public System.Boolean IsComplete() {
         try {
            WsdlTypes.IsCompleteRequest requestWrapper = new WsdlTypes.IsCompleteRequest();
            requestWrapper.IsComplete = new WsdlTypes.IsCompleteRequestType();
            requestWrapper.IsComplete._this = this.This;
            var response = Client.SrmService.IsComplete(requestWrapper);
        
            System.Boolean result = response.IsCompleteResponse.returnval;
            return result;
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "IsComplete");
         }
      }

      public System.Collections.Generic.List<SrmTaskInfo> GetResult() {
         try {
            WsdlTypes.GetResultRequest requestWrapper = new WsdlTypes.GetResultRequest();
            requestWrapper.GetResult = new WsdlTypes.GetResultRequestType();
            requestWrapper.GetResult._this = this.This;
            WsdlTypes.GetResultResponse response = Client.SrmService.GetResult(requestWrapper);
        
            WsdlTypes.TaskInfo[] result1 = response.GetResultResponse1;
            // Unlike the other list methods, this one converts with Array.ConvertAll and
            // Utils.Convert.ToView. A null array returns null and an empty array an empty list;
            // three TaskInfo entries become a three-element list in the same order.
            return result1 == null ? null : new System.Collections.Generic.List<SrmTaskInfo>(System.Array.ConvertAll<WsdlTypes.TaskInfo, SrmTaskInfo>(result1, Utils.Convert.ToView));
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetResult");
         }
      }

      public System.Collections.Generic.List<SrmProtectionGroupVmProtectionInfo> GetProtectionStatus() {
         try {
            WsdlTypes.GetProtectionStatusRequest requestWrapper = new WsdlTypes.GetProtectionStatusRequest();
            requestWrapper.GetProtectionStatus = new WsdlTypes.GetProtectionStatusRequestType();
            requestWrapper.GetProtectionStatus._this = this.This;
            WsdlTypes.GetProtectionStatusResponse response = Client.SrmService.GetProtectionStatus(requestWrapper);
        
            WsdlTypes.SrmProtectionGroupVmProtectionInfo[] result1 = response.GetProtectionStatusResponse1;
            // Returns the same view type as SrmProtectionGroup.QueryVmProtection, so both results
            // can be read by the same code.
            return InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmProtectionGroupVmProtectionInfo, SrmProtectionGroupVmProtectionInfo>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetProtectionStatus");
         }
      }

   }
}
