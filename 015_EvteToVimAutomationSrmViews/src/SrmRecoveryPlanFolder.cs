/*
 * Represents a folder of recovery plans and sends three read calls for it: listing its child
 * folders, listing its child plans, and finding a plan by name. Each method first passes its own
 * MethodBase and Client.ApiVersion to MethodCallValidations.ValidateMethod, then sends a request
 * with this folder's reference as _this. Replies go to InvokeServer helpers that wrap them in view
 * objects sharing this Client. Child folders come back as SrmRecoveryPlanFolder, so the tree can
 * be walked by calling the same methods on each child.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using System.Reflection;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmRecoveryPlanFolder : SrmFolder
    {
        public SrmRecoveryPlanFolder()
        {
        }

        /// <summary>
        /// Passes the reference and client to SrmFolder, which supplies This and Client for the
        /// calls below.
        /// </summary>
        public SrmRecoveryPlanFolder(EvteTo.Vim.ManagedObjectReference managedObjectReference, SrmClient client)
            : base(managedObjectReference, client)
        {
        }

        /// <summary>
        /// Gets the child folders of the Recovery Plans folder.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public List<SrmRecoveryPlanFolder> ListChildRecoveryPlanFolders()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // ConvertOutputForManagedObjectList turns the reference array into
                // SrmRecoveryPlanFolder views, so callers can walk deeper by calling this method
                // on each child.
                return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmRecoveryPlanFolder>(Client.SrmService
                    .ListChildRecoveryPlanFolders(new ListChildRecoveryPlanFoldersRequest
                    {
                        ListChildRecoveryPlanFolders = new ListChildRecoveryPlanFoldersRequestType
                        {
                            _this = This
                        }
                    }).ListChildRecoveryPlanFoldersResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ListChildRecoveryPlanFolders");
            }
        }

        /// <summary>
        /// Gets the child recovery plans of the Recovery Plans folder.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public List<SrmRecoveryPlan> ListChildRecoveryPlans()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Children come back as SrmRecoveryPlan views bound to this Client, ready for
                // GetInfo, Start and the other plan calls.
                return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmRecoveryPlan>(Client.SrmService
                    .ListChildRecoveryPlans(new ListChildRecoveryPlansRequest
                    {
                        ListChildRecoveryPlans = new ListChildRecoveryPlansRequestType
                        {
                            _this = This
                        }
                    }).ListChildRecoveryPlansResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ListChildRecoveryPlans");
            }
        }

        /// <summary>
        /// Finds a recovery plan with the specified name.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public SrmRecoveryPlan GetRecoveryPlan(string name)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // name is sent unchanged and not checked here; matching is left to the server, and
                // the single returnval is wrapped as an SrmRecoveryPlan.
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmRecoveryPlan>(Client.SrmService.GetRecoveryPlan(new GetRecoveryPlanRequest
                {
                    GetRecoveryPlan = new GetRecoveryPlanRequestType
                    {
                        _this = This,
                        name = name
                    }
                }).GetRecoveryPlanResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetRecoveryPlan");
            }
        }
    }
}
