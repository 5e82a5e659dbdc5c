using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;
using System.Reflection;

namespace EvteTo.VimAutomation.Srm.Views
{
    /// <summary>
    /// Wraps the server's recovery manager object. Every call passes This as the target object and
    /// routes any failure through Client.ProcessException, tagged with the operation name, so
    /// callers see one exception style.
    /// </summary>
    public class SrmRecovery : SrmManagedObject
    {
        public SrmRecovery(EvteTo.Vim.ManagedObjectReference reference, SrmClient client)
            : base(reference, client)
        {
        }
        /// <summary>
        /// Enumerates all RecoveryPlans. See ListPlans.
        /// </summary>
        public List<SrmRecoveryPlan> ListPlans()
        {
            try
            {
                // ListPlansResponse1 is the raw array of plan references. Each one is turned into
                // a view object below, so callers never handle WSDL types.
                ManagedObjectReference[] results = Client.SrmService
                    .ListPlans(new ListPlansRequest
                        {
                            ListPlans = new ListPlansRequestType
                                {
                                    _this = This
                                }
                        }).ListPlansResponse1;

                // The result stays null, not empty, when the server sends no array. Callers must
                // check for null before they iterate.
                List<SrmRecoveryPlan> plans = null;
                if (results != null)
                {
                    plans = new List<SrmRecoveryPlan>();
                    // Order follows the server's array, and duplicate references are not removed.
                    foreach (ManagedObjectReference plan in results)
                    {
                        plans.Add(new SrmRecoveryPlan(Convert.ToView(plan), Client));
                    }
                }
                return plans;
            }
            catch (Exception e)
            {
                // The tag names the operation in the error. Keep it in step with the method if
                // either is renamed.
                throw Client.ProcessException(e, "ListPlans");
            }
        }

        /// <summary>
        /// Retrieve handle to the RecoveryPlan's history.
        /// </summary>
        public SrmRecoveryHistory GetHistory(Vim.ManagedObjectReference plan)
        {
            try
            {
                // The plan reference is converted to its WSDL form before the call. The reply is
                // converted back to a view reference before it is wrapped.
                var result = Client.SrmService
                    .GetHistory(new GetHistoryRequest
                        {
                            GetHistory = new GetHistoryRequestType
                                {
                                    _this = This,
                                    plan = Convert.ToWsdl(plan),
                                }
                        }).GetHistoryResponse.returnval;
                // A null history reference gives null rather than an object that points at
                // nothing.
                return result == null ? null : new SrmRecoveryHistory(Convert.ToView(result), Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetHistory");
            }
        }

        /// <summary>
        /// Retrieves the root folder of the Recovery Plans in Site Recovery Manager.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public SrmRecoveryPlanFolder GetRecoveryPlanRootFolder()
        {
            try
            {
                // The version check runs inside the try, so a version mismatch also goes through
                // ProcessException. It reads the attribute on the current method, so the attribute
                // must stay on this method.
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // The conversion helper builds the typed folder view from the returned reference
                // and the client.
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmRecoveryPlanFolder>(Client.SrmService
                    .GetRecoveryPlanRootFolder(new GetRecoveryPlanRootFolderRequest
                                                  {
                                                      GetRecoveryPlanRootFolder = new GetRecoveryPlanRootFolderRequestType
                                                                                      {
                                                                                          _this = This
                                                                                      }
                                                  }).GetRecoveryPlanRootFolderResponse.returnval, Client);
            }

            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetRecoveryPlanRootFolder");
            }
        }

        /// <summary>
        /// Asynchronous. Create a new Recovery Plan on the server. The method is asynchronous - listen to task progress from VIM API to wait until the operation is completed.
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public CreateRecoveryPlanTask CreateRecoveryPlan(string name, Vim.ManagedObjectReference folder, Vim.ManagedObjectReference[] groups,
            string description = null, SrmRecoveryTestNetworkMapping[] mapping = null)
         {
            try
            {
                // The check runs before any conversion, so an older server is rejected before any
                // request is built.
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

                WsdlTypes.SrmRecoveryTestNetworkMapping[] wsdlMapping = null;

                // A null mapping is sent as null, and the call still goes ahead. An empty array
                // converts to an empty array.
                if(mapping != null)
                {
                    // Each mapping is converted on its own. A null element would fail on ToWsdl
                    // inside this try and surface through ProcessException.
                    wsdlMapping = Array.ConvertAll(mapping, m => m.ToWsdl());
                }

                // Only the task handle comes back. Whether the plan was created is known only once
                // the task completes.
                return Utils.InvokeServer.ConvertOutputForManagedObject<CreateRecoveryPlanTask>(Client.SrmService
                    .CreateRecoveryPlan(new CreateRecoveryPlanRequest
                    {
                        CreateRecoveryPlan = new CreateRecoveryPlanRequestType
                        {
                            _this = This,
                            name = name,
                            folder = Convert.ToWsdl(folder),
                            groups = Convert.ToWsdl(groups),
                            description = description,
                            mapping = wsdlMapping
                        }
                    }).CreateRecoveryPlanResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "CreateRecoveryPlan");
            }
        }

        /// <summary>
        /// Asynchronous. Removes the Recovery Plan from Site Recovery Manager and deletes its associated data. Deleting the Recovery Plan does not affect your recovery history or any other permanent artifact, with the exception of the Recovery Plan itself. Before deleting the Recovery Plan, stop whatever Recovery Plan task is running. The method is asynchronous - listen to task progress from VIM API to wait until the operation is completed.
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public DeleteRecoveryPlanTask DeleteRecoveryPlan(Vim.ManagedObjectReference plan)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // The plan is passed as an argument. This is the recovery manager, not the plan
                // being deleted.
                return Utils.InvokeServer.ConvertOutputForManagedObject<DeleteRecoveryPlanTask>(Client.SrmService
                    .DeleteRecoveryPlan(new DeleteRecoveryPlanRequest
                                            {
                                                DeleteRecoveryPlan = new DeleteRecoveryPlanRequestType
                                                                         {
                                                                             _this = This,
                                                                             plan = Convert.ToWsdl(plan),
                                                                         }
                                            }).DeleteRecoveryPlanResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "DeleteRecoveryPlan");
            }
        }

        /// <summary>
        /// Asynchronous. Move the Recovery Plan to a Recovery Plan Folder. The method is asynchronous - listen to task progress from VIM API to wait until the operation is completed.
        /// </summary>
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask MovePlan_Task(Vim.ManagedObjectReference recoveryPlan, Vim.ManagedObjectReference destination)
        {
            try
            {
                // This call needs API version 11.0 or later. On older servers it fails here before
                // any request is sent.
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService
                    .MovePlan_Task(new MovePlan_TaskRequest
                    {
                        MovePlan_Task = new MovePlanRequestType
                        {
                            _this = This,
                            recoveryPlan = Convert.ToWsdl(recoveryPlan),
                            destination = Convert.ToWsdl(destination),
                        }
                    }).MovePlan_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                // The tag is "MovePlan", not the method name MovePlan_Task. Errors report that
                // shorter name.
                throw Client.ProcessException(e, "MovePlan");
            }
        }
    }
}
