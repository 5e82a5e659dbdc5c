/*
 * Exposes the storage side of an SRM server: it starts device discovery, lists and creates array
 * managers, lists storage adapters, and removes array managers or reloads adapters. Each method
 * checks Client.ApiVersion through MethodCallValidations, sends one request with This as the
 * target, and converts the reply. Long-running operations return task views bound to Client
 * instead of results, while queries return lists of managed-object views. Any failure is rethrown
 * as whatever Client.ProcessException returns for the operation name given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmStorage : SrmManagedObject
    {
        /// <summary>
        /// Instances come from SrmServiceInstance.Storage, which passes the storage reference found
        /// in the service content.
        /// </summary>
        public SrmStorage(EvteTo.Vim.ManagedObjectReference reference, SrmClient client) : base(reference, client) { }

        /// <since version="5.0" />
        [SupportedSinceApiVersion("5.0")]
        public DiscoverDevicesTask DiscoverDevices()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.DiscoverDevices(new WsdlTypes.DiscoverDevicesRequest {DiscoverDevices = new WsdlTypes.DiscoverDevicesRequestType {_this = This}});
                // The reply is a task reference wrapped as a DiscoverDevicesTask view, a different
                // task type from the SrmExtApiTask returned by the remove and reload calls.
                return Utils.InvokeServer.ConvertOutputForManagedObject<DiscoverDevicesTask>(res.DiscoverDevicesResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "DiscoverDevices");
            }
        }

        /// <since version="8.0" />
        [SupportedSinceApiVersion("8.0")]
        public List<SrmArrayManager> QueryArrayManagers()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // This request wrapper is built through its constructor rather than an object
                // initializer; the inner request type still carries only This.
                var res = Client.SrmService.QueryArrayManagers(new WsdlTypes.QueryArrayManagersRequest(new WsdlTypes.QueryArrayManagersRequestType {_this = This}));
                // The reply is an array of references, and ConvertOutputForManagedObjectList wraps
                // them as SrmArrayManager views bound to Client, not as data objects.
                return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmArrayManager>(res.QueryArrayManagersResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "QueryArrayManagers");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public Views.SrmStorageCreateArrayManagerTask CreateArrayManager_Task(string name, string uuid, SrmAdapterConnectionSpec[] connectionSpec)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // The connection specs are converted as a whole array by Utils.Convert.ToWsdl,
                // while name and uuid are sent as given.
                var res = Client.SrmService.CreateArrayManager_Task(new WsdlTypes.CreateArrayManager_TaskRequest {CreateArrayManager_Task = new WsdlTypes.CreateArrayManagerRequestType {_this = This, name = name, uuid = uuid, connectionSpec = Utils.Convert.ToWsdl(connectionSpec)}});
                // The result is a typed SrmStorageCreateArrayManagerTask view rather than the
                // generic SrmExtApiTask.
                return Utils.InvokeServer.ConvertOutputForManagedObject<Views.SrmStorageCreateArrayManagerTask>(res.CreateArrayManager_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "CreateArrayManager");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmStorageAdapter> QueryStorageAdapters()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.QueryStorageAdapters(new WsdlTypes.QueryStorageAdaptersRequest {QueryStorageAdapters = new WsdlTypes.QueryStorageAdaptersRequestType {_this = This}});
                // Adapters come back as managed-object views, so their details need a further call
                // to FetchInfo on each SrmStorageAdapter.
                return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmStorageAdapter>(res.QueryStorageAdaptersResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "QueryStorageAdapters");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask RemoveArrayManager_Task(EvteTo.Vim.ManagedObjectReference arrayManager)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // Takes a bare reference, not an SrmArrayManager view, and converts it to its WSDL
                // form before sending.
                var res = Client.SrmService.RemoveArrayManager_Task(new WsdlTypes.RemoveArrayManager_TaskRequest {RemoveArrayManager_Task = new WsdlTypes.RemoveArrayManagerRequestType {_this = This, arrayManager = Utils.Convert.ToWsdl(arrayManager)}});
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(res.RemoveArrayManager_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RemoveArrayManager");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask ReloadAdapters_Task()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.ReloadAdapters_Task(new WsdlTypes.ReloadAdapters_TaskRequest {ReloadAdapters_Task = new WsdlTypes.ReloadAdaptersRequestType {_this = This}});
                // Sends no arguments besides This; the returned task view is the caller's only
                // handle on the reload.
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(res.ReloadAdapters_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ReloadAdapters");
            }
        }
    }
}
