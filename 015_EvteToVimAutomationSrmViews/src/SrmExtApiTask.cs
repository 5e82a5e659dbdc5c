/*
 * Represents a generic SRM task, such as those returned by the SrmFolder operations. Its two
 * methods report completion and task information through the same validate, send, unwrap and
 * ProcessException pattern as the other views.
 */
using System;
using System.Reflection;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmExtApiTask : SrmManagedObject
   {
      /// <summary>
      /// Leaves MoRef and Client unset; both must be assigned before either method is called.
      /// </summary>
      public SrmExtApiTask() { }

      public SrmExtApiTask(EvteTo.Vim.ManagedObjectReference reference, SrmClient client)
         : base(reference, client)
      {
      }

      [SupportedSinceApiVersion("9.0")]
      public SrmTaskInfo GetSrmExtApiTaskInfo()
      {
         // Task info is converted to the same SrmTaskInfo view type used by the protection group
         // creation task.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetSrmExtApiTaskInfo(new WsdlTypes.GetSrmExtApiTaskInfoRequest { GetSrmExtApiTaskInfo = new WsdlTypes.GetSrmExtApiTaskInfoRequestType { _this = This } }).GetSrmExtApiTaskInfoResponse.returnval.ToView(); }
         catch (Exception e) { throw Client.ProcessException(e, "GetSrmExtApiTaskInfo"); }
      }

      [SupportedSinceApiVersion("9.0")]
      public Boolean IsSrmExtApiTaskComplete()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.IsSrmExtApiTaskComplete(new WsdlTypes.IsSrmExtApiTaskCompleteRequest { IsSrmExtApiTaskComplete = new WsdlTypes.IsSrmExtApiTaskCompleteRequestType { _this = This } }).IsSrmExtApiTaskCompleteResponse.returnval; }
         catch (Exception e) { throw Client.ProcessException(e, "IsSrmExtApiTaskComplete"); }
      }
   }
}
