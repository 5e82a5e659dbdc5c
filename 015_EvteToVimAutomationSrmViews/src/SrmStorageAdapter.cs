/*
 * Wraps one storage adapter, named by This. It offers two version-checked queries: one reads the
 * adapter's information record, and the other reads its connection specs. Each converts the WSDL
 * reply into view types bound to Client, and failures are rethrown through
 * Client.ProcessException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmStorageAdapter : SrmManagedObject
    {
        /// <summary>
        /// Leaves the reference and client unset; FetchInfo and GetAdapterConnectionSpec both read
        /// Client.
        /// </summary>
        public SrmStorageAdapter()
        {
        }
        public SrmStorageAdapter(EvteTo.Vim.ManagedObjectReference reference, SrmClient client) : base(reference, client)
        {
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmStorageAdapterInfo FetchInfo()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.FetchInfo(new WsdlTypes.FetchInfoRequest {FetchInfo = new WsdlTypes.FetchInfoRequestType {_this = This}});
                // The single information record under returnval becomes an SrmStorageAdapterInfo
                // view.
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmStorageAdapterInfo, SrmStorageAdapterInfo>(res.FetchInfoResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "FetchInfo");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmAdapterConnectionSpec> GetAdapterConnectionSpec()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetAdapterConnectionSpec(new WsdlTypes.GetAdapterConnectionSpecRequest {GetAdapterConnectionSpec = new WsdlTypes.GetAdapterConnectionSpecRequestType {_this = This}});
                // The specs arrive as an array in the Response1 member and come back as a List of
                // the same SrmAdapterConnectionSpec type that CreateArrayManager_Task accepts as
                // input.
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmAdapterConnectionSpec, SrmAdapterConnectionSpec>(res.GetAdapterConnectionSpecResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetAdapterConnectionSpec");
            }
        }
    }
}
