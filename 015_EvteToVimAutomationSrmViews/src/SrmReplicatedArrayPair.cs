/*
 * Wraps one server-side replicated array pair, named by This, and offers six queries against it
 * through Client.SrmService. Every method follows the same three steps: check the call against
 * Client.ApiVersion using the method's own reflection info, send a request whose only argument is
 * the pair's reference, then convert the WSDL reply into this namespace's view types bound to
 * Client. Any exception from those steps, including one from the version check, goes to
 * Client.ProcessException with the operation name, and the exception it returns is thrown. The
 * class keeps no fields of its own, so every call reaches the server again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmReplicatedArrayPair : SrmManagedObject
    {
        /// <summary>
        /// Builds an instance without a reference or client; every method below reads Client, so
        /// one has to be present before any of them is called.
        /// </summary>
        public SrmReplicatedArrayPair()
        {
        }
        /// <summary>
        /// Binds the server reference and the client through the base class; This and Client used
        /// below come from there.
        /// </summary>
        public SrmReplicatedArrayPair(EvteTo.Vim.ManagedObjectReference reference, SrmClient client) : base(reference, client)
        {
        }

        /// <since version="12.0" />
        [SupportedSinceApiVersion("12.0")]
        public EvteTo.Vim.ManagedObjectReference GetOwner()
        {
            try
            {
                // Runs inside the try and before the request is built, so if this check throws, no
                // request is sent and the exception still goes through ProcessException;
                // GetCurrentMethod hands over this method, whose SupportedSinceApiVersion
                // attribute records 12.0.
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetOwner(new WsdlTypes.GetOwnerRequest {GetOwner = new WsdlTypes.GetOwnerRequestType {_this = This}});
                // The owner comes back as a plain ManagedObjectReference through
                // Utils.Convert.ToView, not wrapped in a managed-object view as the list methods
                // below wrap their results.
                return Utils.Convert.ToView(res.GetOwnerResponse.returnval);
            }
            catch (Exception e)
            {
                // The caller sees whatever exception ProcessException returns for e; the string
                // only labels the operation.
                throw Client.ProcessException(e, "GetOwner");
            }
        }

        /// <since version="8.0" />
        [SupportedSinceApiVersion("8.0")]
        public List<SrmReplicatedArrayPairReplicatedRdmInfo> QueryReplicatedRdms()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.QueryReplicatedRdms(new WsdlTypes.QueryReplicatedRdmsRequest {QueryReplicatedRdms = new WsdlTypes.QueryReplicatedRdmsRequestType {_this = This}});
                // The reply array sits in the Response1 member, not under returnval, and
                // ConvertOutputForDataObjectList maps it to a List of the view type with the same
                // name, passing Client along.
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmReplicatedArrayPairReplicatedRdmInfo, SrmReplicatedArrayPairReplicatedRdmInfo>(res.QueryReplicatedRdmsResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "QueryReplicatedRdms");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmStorageDevice> GetDevices()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetDevices(new WsdlTypes.GetDevicesRequest {GetDevices = new WsdlTypes.GetDevicesRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmStorageDevice, SrmStorageDevice>(res.GetDevicesResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetDevices");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmStorageDeviceGroup> GetDeviceGroups()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetDeviceGroups(new WsdlTypes.GetDeviceGroupsRequest {GetDeviceGroups = new WsdlTypes.GetDeviceGroupsRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmStorageDeviceGroup, SrmStorageDeviceGroup>(res.GetDeviceGroupsResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetDeviceGroups");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmReplicatedDatastore> GetReplicatedDatastores()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetReplicatedDatastores(new WsdlTypes.GetReplicatedDatastoresRequest {GetReplicatedDatastores = new WsdlTypes.GetReplicatedDatastoresRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmReplicatedDatastore, SrmReplicatedDatastore>(res.GetReplicatedDatastoresResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetReplicatedDatastores");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmReplicatedArrayPairDeviceDiscoveryStatus GetDeviceDiscoveryStatus()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetDeviceDiscoveryStatus(new WsdlTypes.GetDeviceDiscoveryStatusRequest {GetDeviceDiscoveryStatus = new WsdlTypes.GetDeviceDiscoveryStatusRequestType {_this = This}});
                // A single object comes back under returnval, so the single-object converter is
                // used here rather than the list form.
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmReplicatedArrayPairDeviceDiscoveryStatus, SrmReplicatedArrayPairDeviceDiscoveryStatus>(res.GetDeviceDiscoveryStatusResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetDeviceDiscoveryStatus");
            }
        }
    }
}
