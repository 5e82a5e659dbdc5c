/*
 * Task view for adding an array pair. Its GetSrmExtApiTaskInfo asks the SRM service for the task's
 * info and turns the Result reference into an SrmReplicatedArrayPair view bound to the same
 * client.
 */
using System;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;

// ReSharper disable once CheckNamespace
namespace EvteTo.VimAutomation.Srm.Views.Views
{
   public class SrmArrayManagerAddArrayPairTask : SrmExtApiTask
   {
      public SrmArrayManagerAddArrayPairTask (){  }
      
      public SrmArrayManagerAddArrayPairTask (ManagedObjectReference reference, SrmClient client) : base(reference, client)
      {
      }
      
      [SupportedSinceApiVersion("9.0")]
      public   SrmTaskInfo GetSrmExtApiTaskInfo() {
         try
         {
            // Passes this method and the client's API version to MethodCallValidations before any
            // request is built.
            MethodCallValidations.ValidateMethod(System.Reflection.MethodBase.GetCurrentMethod(), Client.ApiVersion);
                var requestType = new GetSrmExtApiTaskInfoRequestType() {
               _this = This,
                  };
                var request = new GetSrmExtApiTaskInfoRequest() {
                     GetSrmExtApiTaskInfo = requestType,
                  };
                              
                var rv = Utils.Convert.ToView(Client.SrmService.GetSrmExtApiTaskInfo(request).GetSrmExtApiTaskInfoResponse.returnval);
            if (rv.Result != null)
               {
                  // The as cast gives null when Result is not a ManagedObjectReference, and that
                  // null is what the new view receives.
                  rv.Result = new SrmReplicatedArrayPair(rv.Result as ManagedObjectReference, Client);
               }
            return rv;
            }
            catch (Exception e){
                  // Any exception, including one from validation, goes to Client.ProcessException
                  // with the operation name, and whatever it returns is thrown.
                  throw Client.ProcessException(e, "GetSrmExtApiTaskInfo");
            }   
      }    
   }
}
