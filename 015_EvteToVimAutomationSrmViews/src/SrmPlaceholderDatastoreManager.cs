/*
 * Wraps the server's placeholder datastore operations as typed calls on a proxy that holds one
 * managed object reference and one client. Each method passes the current method and
 * Client.ApiVersion to MethodCallValidations, builds a WSDL request whose _this is This, sends it
 * through Client.SrmService and converts the reply into a wrapper type. The two datastore calls
 * return a task object, and the query returns a list of info objects. Any exception is passed with
 * an operation label to Client.ProcessException, and whatever that returns is thrown.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmPlaceholderDatastoreManager : SrmManagedObject
   {
       /// <summary>
       /// Passes nothing to the base, unlike the two-argument constructor, which hands the
       /// reference and client on.
       /// </summary>
       public SrmPlaceholderDatastoreManager() { }

       public SrmPlaceholderDatastoreManager(ManagedObjectReference moRef, SrmClient client)
           : base(moRef, client)
       {
       }

       ///<summary>
       ///See also: vim.srm.PlaceholderDatastoreManager.addDatastore_Task,
       ///vim.srm.PlaceholderDatastoreManager.addDatastore_Task
       ///</summary>

       [SupportedSinceApiVersion("11.0")]
       public SrmExtApiTask AddDatastore_Task(ManagedObjectReference[] datastore = null                  )
       {
           try
           {
               // Validation runs before the request is built, so if it throws, no add request is
               // sent and the exception takes the same catch path as a server error.
               MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
               // The datastore references are converted to their WSDL form. The task reference in
               // returnval is then wrapped as an SrmExtApiTask along with the same client.
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService.AddDatastore_Task(new WsdlTypes.AddDatastore_TaskRequest
                  {
                      AddDatastore_Task = new WsdlTypes.AddDatastoreRequestType
                      {
                          _this = This,
                          datastore = Utils.Convert.ToWsdl(datastore),
                      }
                  }).AddDatastore_TaskResponse.returnval, Client);
           }
           catch(System.Exception e)
           {
               // The label drops the _Task suffix of the method name, and the thrown exception is
               // whatever ProcessException returns, not necessarily e.
               throw Client.ProcessException(e, "AddDatastore");
           }
       }

       ///<summary>
       ///See also: 
       ///vim.srm.PlaceholderDatastoreManager.SrmPlaceholderDatastoreManager_RemoveDatastore_Task,
       ///vim.srm.PlaceholderDatastoreManager.SrmPlaceholderDatastoreManager_RemoveDatastore_Task
       ///</summary>

       [SupportedSinceApiVersion("11.0")]
       public SrmExtApiTask SrmPlaceholderDatastoreManager_RemoveDatastore_Task(ManagedObjectReference[] datastore = null                  )
       {
           try
           {
               MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
               // Mirrors AddDatastore_Task with the remove operation's request and response types,
               // with the same conversion of the datastore array and of the returned task.
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService.SrmPlaceholderDatastoreManager_RemoveDatastore_Task(new WsdlTypes.SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest
                  {
                      SrmPlaceholderDatastoreManager_RemoveDatastore_Task = new WsdlTypes.SrmPlaceholderDatastoreManager_RemoveDatastoreRequestType
                      {
                          _this = This,
                          datastore = Utils.Convert.ToWsdl(datastore),
                      }
                  }).SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse.returnval, Client);
           }
           catch(System.Exception e)
           {
               throw Client.ProcessException(e, "SrmPlaceholderDatastoreManager_RemoveDatastore");
           }
       }

       ///<summary>
       ///See also: vim.srm.PlaceholderDatastoreManager.getPlaceholderDatastores
       ///</summary>

       [SupportedSinceApiVersion("11.0")]
       public System.Collections.Generic.List<SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo> GetPlaceholderDatastores()
       {
           try
           {
               MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
               // Unlike the task methods, there is no returnval step here: the list carried in
               // GetPlaceholderDatastoresResponse1 is converted from the WSDL info type to the
               // view info type of the same name.
               return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo, SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo>(Client.SrmService.GetPlaceholderDatastores(new WsdlTypes.GetPlaceholderDatastoresRequest
                  {
                      GetPlaceholderDatastores = new WsdlTypes.GetPlaceholderDatastoresRequestType
                      {
                          _this = This,
                      }
                  }).GetPlaceholderDatastoresResponse1, Client);
           }
           catch(System.Exception e)
           {
               throw Client.ProcessException(e, "GetPlaceholderDatastores");
           }
       }
   }
}
