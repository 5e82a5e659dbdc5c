/*
 * Task view for creating an array manager. GetSrmExtApiTaskInfo fetches the task's info from the
 * SRM service and, once a Result is present, replaces it with an SrmArrayManager view that shares
 * this task's client.
 */
using System;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;

namespace EvteTo.VimAutomation.Srm.Views.Views
{
   public class SrmStorageCreateArrayManagerTask : SrmExtApiTask
   {
      public SrmStorageCreateArrayManagerTask() { }

      public SrmStorageCreateArrayManagerTask(ManagedObjectReference reference, SrmClient client) : base(reference, client)
      {
      }

      /// <summary>
      /// Retrieves information about the task execution.
      /// </summary>
      /// <returns>
      /// SrmTaskInfo instance. The Result property will have an instance of the corresponding ArrayManager object when the task has completed successfully.
      /// </returns>
      [SupportedSinceApiVersion("9.0")]
      public SrmTaskInfo GetSrmExtApiTaskInfo()
      {
         try
         {
            // Validation runs inside the try, so anything it throws is routed through
            // ProcessException just like service errors.
            MethodCallValidations.ValidateMethod(System.Reflection.MethodBase.GetCurrentMethod(), Client.ApiVersion);
            var requestType = new GetSrmExtApiTaskInfoRequestType()
            {
               _this = This,
            };
            var request = new GetSrmExtApiTaskInfoRequest()
            {
               GetSrmExtApiTaskInfo = requestType,
            };

            var rv = Utils.Convert.ToView(Client.SrmService.GetSrmExtApiTaskInfo(request).GetSrmExtApiTaskInfoResponse.returnval);

            // The null-conditional check covers both a null info object and a null Result; in
            // either case the info is returned as it is.
            if (rv?.Result != null)
            {
                  // The raw reference is swapped for a view object, so callers get an
                  // SrmArrayManager they can call into directly.
                  rv.Result = new SrmArrayManager(rv.Result as ManagedObjectReference, Client);
            }
            return rv;
         }
         catch (Exception e)
         {
            // Tags the failure with the operation name, then throws whatever ProcessException
            // returns.
            throw Client.ProcessException(e, "GetSrmExtApiTaskInfo");
         }
      }
   }
}
