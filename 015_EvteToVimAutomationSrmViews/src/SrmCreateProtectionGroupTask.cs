/*
 * Represents a server-side protection group creation task. Each method checks Client.ApiVersion
 * against its SupportedSinceApiVersion attribute and sends one SOAP request that carries this
 * object's reference as _this. It then unwraps returnval into a view type, and any exception goes
 * through Client.ProcessException before being thrown.
 */
using System;
using System.Reflection;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmCreateProtectionGroupTask : SrmManagedObject
   {
      /// <summary>
      /// Leaves MoRef and Client unset; both must be assigned before any method is called, since
      /// every method reads Client and This.
      /// </summary>
      public SrmCreateProtectionGroupTask() { }

      public SrmCreateProtectionGroupTask(EvteTo.Vim.ManagedObjectReference managedObjectReference, SrmClient client)
         : base(managedObjectReference, client)
      {
      }

      [SupportedSinceApiVersion("3.0")]
      public bool IsCreateProtectionGroupComplete()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.IsCreateProtectionGroupComplete(new WsdlTypes.IsCreateProtectionGroupCompleteRequest { IsCreateProtectionGroupComplete = new WsdlTypes.IsCreateProtectionGroupCompleteRequestType { _this = This } }).IsCreateProtectionGroupCompleteResponse.returnval; }
         catch (Exception e) { throw Client.ProcessException(e, "IsCreateProtectionGroupComplete"); }
      }


      [SupportedSinceApiVersion("3.0")]
      public SrmTaskInfo GetCreateProtectionGroupResult()
      {
         // ToView converts the returned WSDL task-info data object into the view-layer
         // SrmTaskInfo.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetCreateProtectionGroupResult(new WsdlTypes.GetCreateProtectionGroupResultRequest { GetCreateProtectionGroupResult = new WsdlTypes.GetCreateProtectionGroupResultRequestType { _this = This } }).GetCreateProtectionGroupResultResponse.returnval.ToView(); }
         catch (Exception e) { throw Client.ProcessException(e, "GetCreateProtectionGroupResult"); }
      }


      [SupportedSinceApiVersion("3.0")]
      public SrmProtectionGroup GetNewProtectionGroup()
      {
         // The returned reference is wrapped as an SrmProtectionGroup bound to the same client, so
         // calls on it use this client's channel and session.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetNewProtectionGroup(new WsdlTypes.GetNewProtectionGroupRequest { GetNewProtectionGroup = new WsdlTypes.GetNewProtectionGroupRequestType { _this = This } }).GetNewProtectionGroupResponse.returnval.ConvertOutputForManagedObject<SrmProtectionGroup>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetNewProtectionGroup"); }
      }

   }
}
