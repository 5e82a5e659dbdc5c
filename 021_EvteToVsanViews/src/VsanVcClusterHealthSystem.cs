/*
 * Wraps remote operations of the VsanhealthPortType service as methods on a view bound to one
 * server-side object. Each method that does real work builds a generated request, sets _this to
 * this view's MoRef, sends it through ServiceProxy, and maps the reply back with ToViewType. When
 * IsVsanNamespace is true it uses the VsanApi binding; otherwise it either falls back to matching
 * VsanApi_650 types or throws NotSupportedException. Many methods first reject a listed set of
 * Client.ApiVersion strings by exact match. Nullable arguments become a value plus a ...Specified
 * flag. Shorter overloads pass null for trailing parameters and delegate to the longest overload.
 */
using System;
using System.Collections.Generic;
using EvteTo.Vim;
namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Holds no fields of its own. The client, the proxy, the namespace choice and MoRef all come
    /// from the base class, so any state shared between calls lives there. Each method is
    /// independent and needs no call order, except that a task-returning method hands back a
    /// reference the caller must track separately.
    /// </summary>
    public class VsanVcClusterHealthSystem : VsanView
    {
        /// <summary>
        /// Hands both arguments straight to VsanView. This class neither checks nor stores them, so
        /// every method later relies on the base class for MoRef, Client and ServiceProxy.
        /// </summary>
        public VsanVcClusterHealthSystem(VsanClient vsanClient, ManagedObjectReference moRef) : base(vsanClient, moRef) { }

        /// <summary>
        /// Runs the health system version query for the given cluster and returns the converted
        /// reply. No ApiVersion guard applies, and both bindings are served. The two branches send
        /// exactly the same two fields and differ only in the namespace of the request, proxy and
        /// reference types.
        /// </summary>
        public VsanClusterHealthSystemVersionResult VsanVcClusterQueryVerifyHealthSystemVersions(ManagedObjectReference cluster)
        {
            // True selects the VsanApi binding. When it is false, control skips this block and
            // reaches the VsanApi_650 branch below, which repeats the same steps with that
            // namespace's generated types.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanVcClusterQueryVerifyHealthSystemVersionsRequestType();

                // MoRef is this view's own reference and becomes _this, the object the call runs
                // on. The cluster argument is the target. Each reference is converted separately,
                // and the explicit cast throws InvalidCastException if the converted object is not
                // a VsanApi.ManagedObjectReference.
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // The proxy method takes a Request wrapper built around the RequestType and
                // returns a response wrapper. The payload is read from its ...Response.returnval
                // member; array-returning calls elsewhere read ...Response1 instead.
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcClusterQueryVerifyHealthSystemVersions(new VsanApi.VsanVcClusterQueryVerifyHealthSystemVersionsRequest(request)).VsanVcClusterQueryVerifyHealthSystemVersionsResponse.returnval;
                // ToViewType maps the binding object back to the view model. The cast fixes the
                // return type and throws if the mapping yields a different type.
                return (VsanClusterHealthSystemVersionResult)ToViewType(result);
            }
            // Reached only when IsVsanNamespace is false. The casts on the ToBindingType results
            // must name VsanApi_650 types here, because a VsanApi reference would not fit this
            // request's fields.
            var request650 = new VsanApi_650.VsanVcClusterQueryVerifyHealthSystemVersionsRequestType();

            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVcClusterQueryVerifyHealthSystemVersions(new VsanApi_650.VsanVcClusterQueryVerifyHealthSystemVersionsRequest(request650)).VsanVcClusterQueryVerifyHealthSystemVersionsResponse.returnval;
            return (VsanClusterHealthSystemVersionResult)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Returns the file service health summary for a cluster. Four exact ApiVersion strings are
        /// refused first, and then any client without the VsanApi binding is refused, so only a
        /// VsanApi client reporting some other version reaches the server. For example, "6.6"
        /// throws at the fourth guard, while "7.0.0" with IsVsanNamespace true sends the request.
        /// </summary>
        public VsanClusterFileServiceHealthSummary VsanClusterQueryFileServiceHealthSummary(ManagedObjectReference cluster, bool? includeFileServerHealth, bool? includeFileShareHealth)
        {
            if (Client.ApiVersion == "6.7.1")
            {
                // The message is the MethodNotSupported resource formatted with ApiVersion as
                // argument {0}, so the same text is produced wherever this throw appears in the
                // class.
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));

            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));

            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            // Only the VsanApi binding has this operation. A client without it skips this block
            // and throws below rather than falling back to VsanApi_650.
            if(IsVsanNamespace)
            {
                var request = new VsanApi.VsanClusterQueryFileServiceHealthSummaryRequestType();

                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // Each nullable flag is split into two fields: the value, with null read as false,
                // and a Specified flag that is true only when the caller gave a value. Null
                // becomes false with Specified false, so the generated type can leave the element
                // out; an explicit false becomes false with Specified true.
                request.includeFileServerHealth = includeFileServerHealth.GetValueOrDefault();
                request.includeFileServerHealthSpecified = includeFileServerHealth.HasValue;
                request.includeFileShareHealth = includeFileShareHealth.GetValueOrDefault();
                request.includeFileShareHealthSpecified = includeFileShareHealth.HasValue;

                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterQueryFileServiceHealthSummary(new VsanApi.VsanClusterQueryFileServiceHealthSummaryRequest(request)).VsanClusterQueryFileServiceHealthSummaryResponse.returnval;
                return (VsanClusterFileServiceHealthSummary)ToViewType(result);            
            }

            // Reached only by clients whose IsVsanNamespace is false and whose version passed the
            // four guards above.
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Sends neither include flag. Both nulls arrive in the full overload as unset Specified
        /// fields, and that overload still applies its version and binding checks.
        /// </summary>
        public VsanClusterFileServiceHealthSummary VsanClusterQueryFileServiceHealthSummary(ManagedObjectReference cluster)
        {
            return VsanClusterQueryFileServiceHealthSummary(cluster, null, null);
        }

        /// <summary>
        /// Delegates with a null datastore. The timeout is a plain int, so it is always sent, 0
        /// included.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult VsanQueryVcClusterCreateVmHealthTest(ManagedObjectReference cluster, int timeout)
        {
            return VsanQueryVcClusterCreateVmHealthTest(cluster, timeout, null);
        }

        /// <summary>
        /// Runs the create-VM health test on the cluster and returns its result. The VsanApi branch
        /// sends _this, cluster, timeout and the converted datastore. The VsanApi_650 branch has no
        /// datastore assignment, so on that binding the datastore argument never reaches the
        /// server.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult VsanQueryVcClusterCreateVmHealthTest(ManagedObjectReference cluster, int timeout, ManagedObjectReference datastore)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterCreateVmHealthTestRequestType();

                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // timeout has no Specified companion. Whatever int the caller passes is sent as
                // is, and no range check is made here.
                request.timeout = timeout;
                // A null datastore is still passed through ToBindingType and the cast; the
                // overloads without a datastore rely on this step.
                request.datastore = (VsanApi.ManagedObjectReference)ToBindingType(datastore);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterCreateVmHealthTest(new VsanApi.VsanQueryVcClusterCreateVmHealthTestRequest(request)).VsanQueryVcClusterCreateVmHealthTestResponse.returnval;
                return (VsanClusterCreateVmHealthTestResult)ToViewType(result);
            }
            // This request carries only _this, cluster and timeout.
            var request650 = new VsanApi_650.VsanQueryVcClusterCreateVmHealthTestRequestType();

            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.timeout = timeout;

            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterCreateVmHealthTest(new VsanApi_650.VsanQueryVcClusterCreateVmHealthTestRequest(request650)).VsanQueryVcClusterCreateVmHealthTestResponse.returnval;
            return (VsanClusterCreateVmHealthTestResult)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Delegates with null hosts and a null spec. On the VsanApi_650 path those two, and
        /// perspective as well, are not sent in any case.
        /// </summary>
        public VsanClusterHealthSummary VsanQueryVcClusterHealthSummary(ManagedObjectReference cluster, int? vmCreateTimeout, string[] objUuids, bool? includeObjUuids, string[] fields, bool? fetchFromCache, string perspective)
        {
            return VsanQueryVcClusterHealthSummary(cluster, vmCreateTimeout, objUuids, includeObjUuids, fields, fetchFromCache, perspective, null, null);
        }

        /// <summary>
        /// Adds hosts but still passes a null spec to the full overload.
        /// </summary>
        public VsanClusterHealthSummary VsanQueryVcClusterHealthSummary(ManagedObjectReference cluster, int? vmCreateTimeout, string[] objUuids, bool? includeObjUuids, string[] fields, bool? fetchFromCache, string perspective, ManagedObjectReference[] hosts)
        {
            return VsanQueryVcClusterHealthSummary(cluster, vmCreateTimeout, objUuids, includeObjUuids, fields, fetchFromCache, perspective, hosts, null);
        }

        /// <summary>
        /// Builds the cluster health summary query. vmCreateTimeout and the two nullable flags use
        /// the value-plus-Specified pair; objUuids, fields and perspective pass as given, null
        /// included. For example, vmCreateTimeout 30 with fetchFromCache null sends 30 with
        /// Specified true, and false with Specified false. The VsanApi_650 branch sets every field
        /// except perspective, hosts and spec.
        /// </summary>
        public VsanClusterHealthSummary VsanQueryVcClusterHealthSummary(ManagedObjectReference cluster, int? vmCreateTimeout, string[] objUuids, bool? includeObjUuids, string[] fields, bool? fetchFromCache, string perspective, ManagedObjectReference[] hosts, VsanClusterHealthQuerySpec spec)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterHealthSummaryRequestType();

                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // GetValueOrDefault yields 0 for a null timeout. vmCreateTimeoutSpecified is what
                // tells that 0 apart from a caller who really passed 0.
                request.vmCreateTimeout = vmCreateTimeout.GetValueOrDefault();
                request.vmCreateTimeoutSpecified = vmCreateTimeout.HasValue;
                // String arrays and strings are assigned without conversion because the request
                // fields use the same CLR types. Only references and spec objects go through
                // ToBindingType.
                request.objUuids = objUuids;
                request.includeObjUuids = includeObjUuids.GetValueOrDefault();
                request.includeObjUuidsSpecified = includeObjUuids.HasValue;
                request.fields = fields;
                request.fetchFromCache = fetchFromCache.GetValueOrDefault();
                request.fetchFromCacheSpecified = fetchFromCache.HasValue;
                request.perspective = perspective;
                // hosts is converted as a whole array. The cast requires the converted value to be
                // a VsanApi.ManagedObjectReference array.
                request.hosts = (VsanApi.ManagedObjectReference[])ToBindingType(hosts);
                // spec goes through the same conversion and cast as the references, so a null spec
                // is handled the same way as the null hosts passed by the shorter overloads.
                request.spec = (VsanApi.VsanClusterHealthQuerySpec)ToBindingType(spec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterHealthSummary(new VsanApi.VsanQueryVcClusterHealthSummaryRequest(request)).VsanQueryVcClusterHealthSummaryResponse.returnval;
                return (VsanClusterHealthSummary)ToViewType(result);
            }
            // Same field mapping in VsanApi_650 types, minus perspective, hosts and spec, which
            // this branch never sets.
            var request650 = new VsanApi_650.VsanQueryVcClusterHealthSummaryRequestType();

            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.vmCreateTimeout = vmCreateTimeout.GetValueOrDefault();
            request650.vmCreateTimeoutSpecified = vmCreateTimeout.HasValue;
            request650.objUuids = objUuids;
            request650.includeObjUuids = includeObjUuids.GetValueOrDefault();
            request650.includeObjUuidsSpecified = includeObjUuids.HasValue;
            request650.fields = fields;
            request650.fetchFromCache = fetchFromCache.GetValueOrDefault();
            request650.fetchFromCacheSpecified = fetchFromCache.HasValue;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterHealthSummary(new VsanApi_650.VsanQueryVcClusterHealthSummaryRequest(request650)).VsanQueryVcClusterHealthSummaryResponse.returnval;
            return (VsanClusterHealthSummary)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Delegates with includeOnlineHealth null, which the full overload sends as an unset
        /// Specified pair.
        /// </summary>
        public ManagedObjectReference VsanQueryVcClusterHealthSummaryTask(ManagedObjectReference cluster, ManagedObjectReference[] hosts, bool? includeDataProtectionHealth)
        {
            return VsanQueryVcClusterHealthSummaryTask(cluster, hosts, includeDataProtectionHealth, null);
        }

        /// <summary>
        /// Starts the health summary as a server task and returns the task's reference rather than
        /// a summary. "6.7.0", "6.6.1" and "6.6" are refused, and so is any client without the
        /// VsanApi binding. Unlike the file service summary, "6.7.1" is not on this list.
        /// </summary>
        public ManagedObjectReference VsanQueryVcClusterHealthSummaryTask(ManagedObjectReference cluster, ManagedObjectReference[] hosts, bool? includeDataProtectionHealth, bool? includeOnlineHealth)
        {
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));

            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));

            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterHealthSummaryTaskRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.hosts = (VsanApi.ManagedObjectReference[])ToBindingType(hosts);
                // Both include flags follow the value-plus-Specified pattern. For example, true
                // gives true with Specified true, while null gives false with Specified false.
                request.includeDataProtectionHealth = includeDataProtectionHealth.GetValueOrDefault();
                request.includeDataProtectionHealthSpecified = includeDataProtectionHealth.HasValue;
                request.includeOnlineHealth = includeOnlineHealth.GetValueOrDefault();
                request.includeOnlineHealthSpecified = includeOnlineHealth.HasValue;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterHealthSummaryTask(new VsanApi.VsanQueryVcClusterHealthSummaryTaskRequest(request)).VsanQueryVcClusterHealthSummaryTaskResponse.returnval;
                // The converted reply is a ManagedObjectReference to the task the server started,
                // not the health data itself.
                return (ManagedObjectReference)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Returns extended attributes for the objects named in uuids within a cluster. "6.6.1" and
        /// "6.6" are refused by exact match, and non-VsanApi clients are refused after that. uuids
        /// is passed unchanged, null included.
        /// </summary>
        public VsanClusterObjectExtAttrs[] VsanQueryVcClusterObjExtAttrs(ManagedObjectReference cluster, string[] uuids)
        {
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));

            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterObjExtAttrsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.uuids = uuids;
                // Array-returning operations expose the payload directly as ...Response1 on the
                // response wrapper instead of as returnval. The whole array is then converted in
                // one ToViewType call and cast to the view array type.
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterObjExtAttrs(new VsanApi.VsanQueryVcClusterObjExtAttrsRequest(request)).VsanQueryVcClusterObjExtAttrsResponse1;
                return (VsanClusterObjectExtAttrs[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Lists the health checks the service reports. It takes no cluster, only _this. No version
        /// is refused, but a client without the VsanApi binding throws.
        /// </summary>
        public VsanClusterHealthCheckInfo[] VsanQueryAllSupportedHealthChecks()
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryAllSupportedHealthChecksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryAllSupportedHealthChecks(new VsanApi.VsanQueryAllSupportedHealthChecksRequest(request)).VsanQueryAllSupportedHealthChecksResponse1;
                return (VsanClusterHealthCheckInfo[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Delegates with a null duration, which leaves durationSecSpecified false on the VsanApi
        /// branch.
        /// </summary>
        public VsanClusterNetworkLoadTestResult VsanQueryVcClusterNetworkPerfTest(ManagedObjectReference cluster, bool multicast)
        {
            return VsanQueryVcClusterNetworkPerfTest(cluster, multicast, null);
        }

        /// <summary>
        /// Runs the network performance test on a cluster. multicast is a plain bool and is always
        /// sent. durationSec is sent as value plus Specified only on the VsanApi branch; for
        /// example, 20 becomes 20 with Specified true. The VsanApi_650 request has no duration
        /// assignment, so a duration passed there is not sent.
        /// </summary>
        public VsanClusterNetworkLoadTestResult VsanQueryVcClusterNetworkPerfTest(ManagedObjectReference cluster, bool multicast, int? durationSec)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterNetworkPerfTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.multicast = multicast;
                request.durationSec = durationSec.GetValueOrDefault();
                request.durationSecSpecified = durationSec.HasValue;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterNetworkPerfTest(new VsanApi.VsanQueryVcClusterNetworkPerfTestRequest(request)).VsanQueryVcClusterNetworkPerfTestResponse.returnval;
                return (VsanClusterNetworkLoadTestResult)ToViewType(result);
            }
            // This branch sends _this, cluster and multicast alone.
            var request650 = new VsanApi_650.VsanQueryVcClusterNetworkPerfTestRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.multicast = multicast;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterNetworkPerfTest(new VsanApi_650.VsanQueryVcClusterNetworkPerfTestRequest(request650)).VsanQueryVcClusterNetworkPerfTestResponse.returnval;
            return (VsanClusterNetworkLoadTestResult)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Starts the network performance test as a task built from a spec and returns the task
        /// reference. Five versions, "7.0.0" through "6.6", are refused before the binding check.
        /// There is no VsanApi_650 fallback.
        /// </summary>
        public ManagedObjectReference VsanQueryVcClusterNetworkPerfTask(ManagedObjectReference cluster, VsanClusterNetworkPerfTaskSpec spec)
        {
            // Each guard is independent and throws the same exception, so their order does not
            // change which version strings are refused.
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterNetworkPerfTaskRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // The spec is converted to the binding's VsanClusterNetworkPerfTaskSpec. A cast
                // failure surfaces as InvalidCastException before any request is sent.
                request.spec = (VsanApi.VsanClusterNetworkPerfTaskSpec)ToBindingType(spec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterNetworkPerfTask(new VsanApi.VsanQueryVcClusterNetworkPerfTaskRequest(request)).VsanQueryVcClusterNetworkPerfTaskResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }

            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }
        
        /// <summary>
        /// Starts a VMDK load test run and returns the reference from the reply. Both bindings send
        /// the same six fields: runname and action as given, durationSec as value plus Specified,
        /// and specs converted as one array. No version guard applies.
        /// </summary>
        public ManagedObjectReference VsanVcClusterRunVmdkLoadTest(ManagedObjectReference cluster, string runname, int? durationSec, VsanVmdkLoadTestSpec[] specs, string action)
        {

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanVcClusterRunVmdkLoadTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.runname = runname;
                request.durationSec = durationSec.GetValueOrDefault();
                request.durationSecSpecified = durationSec.HasValue;
                // specs is converted in one call. The cast throws unless the result is a
                // VsanApi.VsanVmdkLoadTestSpec array, so element conversion is left to
                // ToBindingType.
                request.specs = (VsanApi.VsanVmdkLoadTestSpec[])ToBindingType(specs);
                request.action = action;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcClusterRunVmdkLoadTest(new VsanApi.VsanVcClusterRunVmdkLoadTestRequest(request)).VsanVcClusterRunVmdkLoadTestResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }

            // Same six fields in VsanApi_650 types. Unlike several other fallbacks, nothing is
            // dropped here.
            var request650 = new VsanApi_650.VsanVcClusterRunVmdkLoadTestRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.runname = runname;
            request650.durationSec = durationSec.GetValueOrDefault();
            request650.durationSecSpecified = durationSec.HasValue;
            request650.specs = (VsanApi_650.VsanVmdkLoadTestSpec[])ToBindingType(specs);
            request650.action = action;

            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVcClusterRunVmdkLoadTest(new VsanApi_650.VsanVcClusterRunVmdkLoadTestRequest(request650)).VsanVcClusterRunVmdkLoadTestResponse.returnval;
            return (ManagedObjectReference)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Reads the cluster health configuration. Both bindings send only _this and cluster, and
        /// the reply is mapped with ToViewType.
        /// </summary>
        public VsanClusterHealthConfigs VsanHealthQueryVsanClusterHealthConfig(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthQueryVsanClusterHealthConfigRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthQueryVsanClusterHealthConfig(new VsanApi.VsanHealthQueryVsanClusterHealthConfigRequest(request)).VsanHealthQueryVsanClusterHealthConfigResponse.returnval;
                return (VsanClusterHealthConfigs)ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanHealthQueryVsanClusterHealthConfigRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthQueryVsanClusterHealthConfig(new VsanApi_650.VsanHealthQueryVsanClusterHealthConfigRequest(request650)).VsanHealthQueryVsanClusterHealthConfigResponse.returnval;
            return (VsanClusterHealthConfigs)ToViewType(resultToViewType);
        }
        
        /// <summary>
        /// Returns the interval exactly as the proxy reports it. There is no ToViewType step,
        /// because a plain int needs no mapping.
        /// </summary>
        public int VsanHealthQueryVsanClusterHealthCheckInterval(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthQueryVsanClusterHealthCheckIntervalRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

                return ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthQueryVsanClusterHealthCheckInterval(new VsanApi.VsanHealthQueryVsanClusterHealthCheckIntervalRequest(request)).VsanHealthQueryVsanClusterHealthCheckIntervalResponse.returnval;
            }
            var request650 = new VsanApi_650.VsanHealthQueryVsanClusterHealthCheckIntervalRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            return ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthQueryVsanClusterHealthCheckInterval(new VsanApi_650.VsanHealthQueryVsanClusterHealthCheckIntervalRequest(request650)).VsanHealthQueryVsanClusterHealthCheckIntervalResponse.returnval;
        }

        /// <summary>
        /// Sends the new interval unchanged on either binding. No range check is made here, so any
        /// int, 0 or negative included, goes to the server.
        /// </summary>
        public void VsanHealthSetVsanClusterHealthCheckInterval(ManagedObjectReference cluster, int vsanClusterHealthCheckInterval)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthSetVsanClusterHealthCheckIntervalRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.vsanClusterHealthCheckInterval = vsanClusterHealthCheckInterval;
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthSetVsanClusterHealthCheckInterval(new VsanApi.VsanHealthSetVsanClusterHealthCheckIntervalRequest(request));
                // Returning here keeps the VsanApi_650 request below from also being sent after
                // the VsanApi call.
                return;
            }
            var request650 = new VsanApi_650.VsanHealthSetVsanClusterHealthCheckIntervalRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.vsanClusterHealthCheckInterval = vsanClusterHealthCheckInterval;
            ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthSetVsanClusterHealthCheckInterval(new VsanApi_650.VsanHealthSetVsanClusterHealthCheckIntervalRequest(request650));
        }

        /// <summary>
        /// Returns the silenced check identifiers as the raw string array from ...Response1,
        /// without ToViewType. Only VsanApi clients are served; any other client throws.
        /// </summary>
        public string[] VsanHealthGetVsanClusterSilentChecks(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthGetVsanClusterSilentChecksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthGetVsanClusterSilentChecks(new VsanApi.VsanHealthGetVsanClusterSilentChecksRequest(request)).VsanHealthGetVsanClusterSilentChecksResponse1;
                return result;
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }
        
        /// <summary>
        /// Adds and removes silenced checks in one call. Either array may be null and is sent as
        /// null. The bool returned is the server's returnval passed straight through.
        /// </summary>
        public bool VsanHealthSetVsanClusterSilentChecks(ManagedObjectReference cluster, string[] addSilentChecks, string[] removeSilentChecks)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthSetVsanClusterSilentChecksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.addSilentChecks = addSilentChecks;
                request.removeSilentChecks = removeSilentChecks;

                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthSetVsanClusterSilentChecks(new VsanApi.VsanHealthSetVsanClusterSilentChecksRequest(request)).VsanHealthSetVsanClusterSilentChecksResponse.returnval;
                return result;
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Writes telemetry settings for the cluster. It takes a VsanClusterHealthConfigs, the same
        /// view type that VsanHealthQueryVsanClusterHealthConfig returns, converted to the binding
        /// type before sending.
        /// </summary>
        public void VsanHealthSetVsanClusterTelemetryConfig(ManagedObjectReference cluster, VsanClusterHealthConfigs vsanClusterHealthConfig)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthSetVsanClusterTelemetryConfigRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.vsanClusterHealthConfig = (VsanApi.VsanClusterHealthConfigs)ToBindingType(vsanClusterHealthConfig);
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthSetVsanClusterTelemetryConfig(new VsanApi.VsanHealthSetVsanClusterTelemetryConfigRequest(request));
                // Stops the VsanApi_650 call below from also running after the VsanApi request has
                // been sent.
                return;
            }
            var request650 = new VsanApi_650.VsanHealthSetVsanClusterTelemetryConfigRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.vsanClusterHealthConfig = (VsanApi_650.VsanClusterHealthConfigs)ToBindingType(vsanClusterHealthConfig);
            ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthSetVsanClusterTelemetryConfig(new VsanApi_650.VsanHealthSetVsanClusterTelemetryConfigRequest(request650));
        }

        /// <summary>
        /// Sends a proxy configuration for the service to test and returns the service's bool
        /// answer. No cluster is involved, and both bindings carry only _this and the converted
        /// proxyConfig.
        /// </summary>
        public bool VsanHealthTestVsanClusterTelemetryProxy(VsanClusterTelemetryProxyConfig proxyConfig)
        {

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthTestVsanClusterTelemetryProxyRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.proxyConfig = (VsanApi.VsanClusterTelemetryProxyConfig)ToBindingType(proxyConfig);
                return ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthTestVsanClusterTelemetryProxy(new VsanApi.VsanHealthTestVsanClusterTelemetryProxyRequest(request)).VsanHealthTestVsanClusterTelemetryProxyResponse.returnval;
            }
            var request650 = new VsanApi_650.VsanHealthTestVsanClusterTelemetryProxyRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.proxyConfig = (VsanApi_650.VsanClusterTelemetryProxyConfig)ToBindingType(proxyConfig);
            return ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthTestVsanClusterTelemetryProxy(new VsanApi_650.VsanHealthTestVsanClusterTelemetryProxyRequest(request650)).VsanHealthTestVsanClusterTelemetryProxyResponse.returnval;
        }

        /// <summary>
        /// Triggers telemetry sending for the cluster on either binding. The value returned by the
        /// proxy call is not read, so this method reports nothing back.
        /// </summary>
        public void VsanHealthSendVsanTelemetry(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthSendVsanTelemetryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthSendVsanTelemetry(new VsanApi.VsanHealthSendVsanTelemetryRequest(request));
                // Ends the VsanApi path so the VsanApi_650 request is not also issued.
                return;
            }
            var request650 = new VsanApi_650.VsanHealthSendVsanTelemetryRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthSendVsanTelemetry(new VsanApi_650.VsanHealthSendVsanTelemetryRequest(request650));
        }

        /// <summary>
        /// Requests immediate repair of the cluster objects named in uuids and returns a
        /// ManagedObjectReference from the reply. Both bindings send the same three fields, and
        /// uuids passes unchanged.
        /// </summary>
        public ManagedObjectReference VsanHealthRepairClusterObjectsImmediate(ManagedObjectReference cluster, string[] uuids)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthRepairClusterObjectsImmediateRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.uuids = uuids;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthRepairClusterObjectsImmediate(new VsanApi.VsanHealthRepairClusterObjectsImmediateRequest(request)).VsanHealthRepairClusterObjectsImmediateResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanHealthRepairClusterObjectsImmediateRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.uuids = uuids;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthRepairClusterObjectsImmediate(new VsanApi_650.VsanHealthRepairClusterObjectsImmediateRequest(request650)).VsanHealthRepairClusterObjectsImmediateResponse.returnval;
            return (ManagedObjectReference)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Nine version strings, "8.0.1" through "6.6", are refused before the binding check. For
        /// example, "8.0.1" throws at the first guard, while a version outside the list, such as
        /// "8.0.2" with IsVsanNamespace true, sends the request.
        /// </summary>
        public ManagedObjectReference VsanHealthUpdateDefaultDSPolicyRecommendation(ManagedObjectReference cluster)
        {
            if (Client.ApiVersion == "8.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "8.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            // Reached only after every listed version was ruled out. A client without VsanApi
            // still throws below.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthUpdateDefaultDSPolicyRecommendationRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthUpdateDefaultDSPolicyRecommendation(new VsanApi.VsanHealthUpdateDefaultDSPolicyRecommendationRequest(request)).VsanHealthUpdateDefaultDSPolicyRecommendationResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Forwards a null count to the overload with a count.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTest(ManagedObjectReference cluster)
        {
            // The two-argument overload then adds a null datastore, so this call reaches the full
            // overload with both optional values absent.
            return VsanQueryVcClusterCreateVmHealthHistoryTest(cluster, null);
        }

        /// <summary>
        /// Adds a null datastore and keeps count as given.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTest(ManagedObjectReference cluster, int? count)
        {
            return VsanQueryVcClusterCreateVmHealthHistoryTest(cluster, count, null);
        }

        /// <summary>
        /// Returns past create-VM test results for a cluster. count is sent as value plus
        /// Specified. The VsanApi branch also sends the converted datastore, while the VsanApi_650
        /// request has no datastore field set.
        /// </summary>
        public VsanClusterCreateVmHealthTestResult[] VsanQueryVcClusterCreateVmHealthHistoryTest(ManagedObjectReference cluster, int? count, ManagedObjectReference datastore)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterCreateVmHealthHistoryTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // For example, count 5 gives 5 with countSpecified true, and null gives 0 with
                // false. Only the flag distinguishes an explicit 0 from no count.
                request.count = count.GetValueOrDefault();
                request.countSpecified = count.HasValue;
                request.datastore = (VsanApi.ManagedObjectReference)ToBindingType(datastore);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterCreateVmHealthHistoryTest(new VsanApi.VsanQueryVcClusterCreateVmHealthHistoryTestRequest(request)).VsanQueryVcClusterCreateVmHealthHistoryTestResponse1;
                return (VsanClusterCreateVmHealthTestResult[])ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanQueryVcClusterCreateVmHealthHistoryTestRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.count = count.GetValueOrDefault();
            request650.countSpecified = count.HasValue;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterCreateVmHealthHistoryTest(new VsanApi_650.VsanQueryVcClusterCreateVmHealthHistoryTestRequest(request650)).VsanQueryVcClusterCreateVmHealthHistoryTestResponse1;
            return (VsanClusterCreateVmHealthTestResult[])ToViewType(resultToViewType);
        }

        /// <summary>
        /// Forwards a null count to the overload with a count.
        /// </summary>
        public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTest(ManagedObjectReference cluster)
        {
            // The two-argument overload then adds a null spec before the full overload runs.
            return VsanQueryVcClusterNetworkPerfHistoryTest(cluster, null);
        }

        /// <summary>
        /// Forwards a null spec to the full overload, keeping count.
        /// </summary>
        public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTest(ManagedObjectReference cluster, int? count)
        {
            return VsanQueryVcClusterNetworkPerfHistoryTest(cluster, count, null);
        }

        /// <summary>
        /// Returns past network performance results. count uses value plus Specified on both
        /// bindings. The spec is converted and sent only on the VsanApi branch; the VsanApi_650
        /// request carries _this, cluster and count alone.
        /// </summary>
        public VsanClusterNetworkLoadTestResult[] VsanQueryVcClusterNetworkPerfHistoryTest(ManagedObjectReference cluster, int? count, VsanClusterNetworkPerfTaskSpec spec)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterNetworkPerfHistoryTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.count = count.GetValueOrDefault();
                request.countSpecified = count.HasValue;
                request.spec = (VsanApi.VsanClusterNetworkPerfTaskSpec)ToBindingType(spec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterNetworkPerfHistoryTest(new VsanApi.VsanQueryVcClusterNetworkPerfHistoryTestRequest(request)).VsanQueryVcClusterNetworkPerfHistoryTestResponse1;
                return (VsanClusterNetworkLoadTestResult[])ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanQueryVcClusterNetworkPerfHistoryTestRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.count = count.GetValueOrDefault();
            request650.countSpecified = count.HasValue;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterNetworkPerfHistoryTest(new VsanApi_650.VsanQueryVcClusterNetworkPerfHistoryTestRequest(request650)).VsanQueryVcClusterNetworkPerfHistoryTestResponse1;
            return (VsanClusterNetworkLoadTestResult[])ToViewType(resultToViewType);
        }

        /// <summary>
        /// The resync overview of the cluster's objects; a null filter leaves it unset. Only the
        /// VsanApi binding serves it.
        /// </summary>
        public VsanClusterResyncOverview VsanQueryVcClusterResyncOverview(ManagedObjectReference cluster, VsanSyncingObjectFilter filter)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterResyncOverviewRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // filter is converted and cast to the binding's VsanSyncingObjectFilter in the
                // same way as the references above it.
                request.filter = (VsanApi.VsanSyncingObjectFilter)ToBindingType(filter);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterResyncOverview(new VsanApi.VsanQueryVcClusterResyncOverviewRequest(request)).VsanQueryVcClusterResyncOverviewResponse.returnval;
                return (VsanClusterResyncOverview)ToViewType(result);
            }
            // No ApiVersion check precedes this, so the binding alone decides whether the method
            // works.
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// The resync overview of the cluster's HCI mesh objects. Only the VsanApi binding serves it.
        /// </summary>
        public VsanClusterResyncOverview VsanQueryHcmResyncOverview(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryHcmResyncOverviewRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // Only _this and cluster are sent. The reply maps to the same
                // VsanClusterResyncOverview type as the cluster resync overview query.
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryHcmResyncOverview(new VsanApi.VsanQueryHcmResyncOverviewRequest(request)).VsanQueryHcmResyncOverviewResponse.returnval;
                return (VsanClusterResyncOverview)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Returns past VMDK load test results for a cluster. count is sent as value plus
        /// Specified, and taskId as given, null included. Both bindings send the same four fields.
        /// </summary>
        public VsanClusterVmdkLoadTestResult[] VsanQueryVcClusterVmdkLoadHistoryTest(ManagedObjectReference cluster, int? count, string taskId)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterVmdkLoadHistoryTestRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.count = count.GetValueOrDefault();
                request.countSpecified = count.HasValue;
                request.taskId = taskId;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterVmdkLoadHistoryTest(new VsanApi.VsanQueryVcClusterVmdkLoadHistoryTestRequest(request)).VsanQueryVcClusterVmdkLoadHistoryTestResponse1;
                return (VsanClusterVmdkLoadTestResult[])ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanQueryVcClusterVmdkLoadHistoryTestRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.count = count.GetValueOrDefault();
            request650.countSpecified = count.HasValue;
            request650.taskId = taskId;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterVmdkLoadHistoryTest(new VsanApi_650.VsanQueryVcClusterVmdkLoadHistoryTestRequest(request650)).VsanQueryVcClusterVmdkLoadHistoryTestResponse1;
            return (VsanClusterVmdkLoadTestResult[])ToViewType(resultToViewType);
        }

        /// <summary>
        /// Takes nothing beyond _this and returns the converted array read from ...Response1. Both
        /// bindings are served, and no version is refused.
        /// </summary>
        public VsanStorageWorkloadType[] VsanQueryVcClusterVmdkWorkloadTypes()
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterVmdkWorkloadTypesRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterVmdkWorkloadTypes(new VsanApi.VsanQueryVcClusterVmdkWorkloadTypesRequest(request)).VsanQueryVcClusterVmdkWorkloadTypesResponse1;
                return (VsanStorageWorkloadType[])ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanQueryVcClusterVmdkWorkloadTypesRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterVmdkWorkloadTypes(new VsanApi_650.VsanQueryVcClusterVmdkWorkloadTypesRequest(request650)).VsanQueryVcClusterVmdkWorkloadTypesResponse1;
            return (VsanStorageWorkloadType[])ToViewType(resultToViewType);
        }

        /// <summary>
        /// Mirrors the VMDK load history query: cluster, count as value plus Specified, and taskId,
        /// on both bindings, with the array result read from ...Response1.
        /// </summary>
        public VsanAttachToSrOperation[] VsanQueryAttachToSrHistory(ManagedObjectReference cluster, int? count, string taskId)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryAttachToSrHistoryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.count = count.GetValueOrDefault();
                request.countSpecified = count.HasValue;
                request.taskId = taskId;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryAttachToSrHistory(new VsanApi.VsanQueryAttachToSrHistoryRequest(request)).VsanQueryAttachToSrHistoryResponse1;
                return (VsanAttachToSrOperation[])ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanQueryAttachToSrHistoryRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.count = count.GetValueOrDefault();
            request650.countSpecified = count.HasValue;
            request650.taskId = taskId;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryAttachToSrHistory(new VsanApi_650.VsanQueryAttachToSrHistoryRequest(request650)).VsanQueryAttachToSrHistoryResponse1;
            return (VsanAttachToSrOperation[])ToViewType(resultToViewType);
        }

        /// <summary>
        /// Sends srNumber as given for the cluster and returns a ManagedObjectReference from the
        /// reply. Both bindings carry the same three fields.
        /// </summary>
        public ManagedObjectReference VsanAttachVsanSupportBundleToSr(ManagedObjectReference cluster, string srNumber)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanAttachVsanSupportBundleToSrRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.srNumber = srNumber;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanAttachVsanSupportBundleToSr(new VsanApi.VsanAttachVsanSupportBundleToSrRequest(request)).VsanAttachVsanSupportBundleToSrResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }

            var request650 = new VsanApi_650.VsanAttachVsanSupportBundleToSrRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.srNumber = srNumber;

            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanAttachVsanSupportBundleToSr(new VsanApi_650.VsanAttachVsanSupportBundleToSrRequest(request650)).VsanAttachVsanSupportBundleToSrResponse.returnval;
            return (ManagedObjectReference)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Delegates with a null querySpec.
        /// </summary>
        public VsanClusterHclInfo VsanVcClusterGetHclInfo(ManagedObjectReference cluster, bool? includeHostsResult, bool? includeVendorInfo, string esxRelease)
        {
            return VsanVcClusterGetHclInfo(cluster, includeHostsResult, includeVendorInfo, esxRelease, null);
        }

        /// <summary>
        /// Returns HCL information for a cluster. On VsanApi all five inputs go out: the two flags
        /// as value plus Specified, esxRelease as given, and querySpec converted. The VsanApi_650
        /// branch sets only cluster and includeHostsResult, so includeVendorInfo, esxRelease and
        /// querySpec are not sent there.
        /// </summary>
        public VsanClusterHclInfo VsanVcClusterGetHclInfo(ManagedObjectReference cluster, bool? includeHostsResult, bool? includeVendorInfo, string esxRelease, VsanHclQuerySpec querySpec)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanVcClusterGetHclInfoRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.includeHostsResult = includeHostsResult.GetValueOrDefault();
                request.includeHostsResultSpecified = includeHostsResult.HasValue;
                request.includeVendorInfo = includeVendorInfo.GetValueOrDefault();
                request.includeVendorInfoSpecified = includeVendorInfo.HasValue;
                request.esxRelease = esxRelease;
                request.querySpec = (VsanApi.VsanHclQuerySpec)ToBindingType(querySpec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcClusterGetHclInfo(new VsanApi.VsanVcClusterGetHclInfoRequest(request)).VsanVcClusterGetHclInfoResponse.returnval;
                return (VsanClusterHclInfo)ToViewType(result);
            }
            var request650 = new VsanApi_650.VsanVcClusterGetHclInfoRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.includeHostsResult = includeHostsResult.GetValueOrDefault();
            request650.includeHostsResultSpecified = includeHostsResult.HasValue;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVcClusterGetHclInfo(new VsanApi_650.VsanVcClusterGetHclInfoRequest(request650)).VsanVcClusterGetHclInfoResponse.returnval;
            return (VsanClusterHclInfo)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Refuses seven versions, "7.0.2" through "6.6", and then any non-VsanApi client. It takes
        /// only a query spec and no cluster.
        /// </summary>
        public VsanClusterHclInfo VsanGetHclInfoForEligibleDisks(VsanHclQuerySpec querySpec)
        {
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanGetHclInfoForEligibleDisksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.querySpec = (VsanApi.VsanHclQuerySpec)ToBindingType(querySpec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetHclInfoForEligibleDisks(new VsanApi.VsanGetHclInfoForEligibleDisksRequest(request)).VsanGetHclInfoForEligibleDisksResponse.returnval;
                return (VsanClusterHclInfo)ToViewType(result);
            }    
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// The request type drops the _Task suffix, while the proxy method and its wrappers keep
        /// it. sha1sums passes unchanged, no version is refused, and only VsanApi clients are
        /// served.
        /// </summary>
        public ManagedObjectReference VsanDownloadHclFile_Task(string[] sha1sums)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanDownloadHclFileRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.sha1sums = sha1sums;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanDownloadHclFile_Task(new VsanApi.VsanDownloadHclFile_TaskRequest(request)).VsanDownloadHclFile_TaskResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses "6.7.1" through "6.6", then non-VsanApi clients. release passes as given, and
        /// the reply is one converted VsanHclReleaseConstraint.
        /// </summary>
        public VsanHclReleaseConstraint VsanGetHclConstraints(ManagedObjectReference cluster, string release)
        {
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanGetHclConstraintsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.release = release;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetHclConstraints(new VsanApi.VsanGetHclConstraintsRequest(request)).VsanGetHclConstraintsResponse.returnval;
                return (VsanHclReleaseConstraint)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses the same seven versions as VsanGetHclInfoForEligibleDisks. diskModels is
        /// converted as one array, and the result array is read from ...Response1.
        /// </summary>
        public VsanHclDiskConstraint[] VsanGetDiskHclConstraints(string release, VsanDiskModelInfo[] diskModels)
        {
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanGetDiskHclConstraintsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.release = release;
                request.diskModels = (VsanApi.VsanDiskModelInfo[])ToBindingType(diskModels);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetDiskHclConstraints(new VsanApi.VsanGetDiskHclConstraintsRequest(request)).VsanGetDiskHclConstraintsResponse1;
                return (VsanHclDiskConstraint[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses the same four versions as VsanGetHclConstraints. minor and major are sent as
        /// unchanged string arrays, and the converted array from ...Response1 is returned.
        /// </summary>
        public VsanHclReleaseConstraint[] VsanGetReleaseRecommendation(ManagedObjectReference cluster, string[] minor, string[] major)
        {
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanGetReleaseRecommendationRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.minor = minor;
                request.major = major;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetReleaseRecommendation(new VsanApi.VsanGetReleaseRecommendationRequest(request)).VsanGetReleaseRecommendationResponse1;
                return (VsanHclReleaseConstraint[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Removes HCL files identified by sha1sums. Only VsanApi clients are served, and no
        /// version is refused.
        /// </summary>
        public void VsanPurgeHclFiles(string[] sha1sums)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanPurgeHclFilesRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.sha1sums = sha1sums;
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanPurgeHclFiles(new VsanApi.VsanPurgeHclFilesRequest(request));
                // Without this return the method would go on to the throw below and report failure
                // after the purge request had already been sent.
                return;
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses "6.7.0", "6.6.1" and "6.6" but not "6.7.1", then non-VsanApi clients, and
        /// returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference VsanDownloadAndInstallVendorTool_Task(ManagedObjectReference cluster)
        {
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanDownloadAndInstallVendorToolRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanDownloadAndInstallVendorTool_Task(new VsanApi.VsanDownloadAndInstallVendorTool_TaskRequest(request)).VsanDownloadAndInstallVendorTool_TaskResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Sends the db string unchanged on either binding and returns the server's bool directly,
        /// with no ToViewType step.
        /// </summary>
        public bool VsanVcUploadHclDb(string db)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanVcUploadHclDbRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.db = db;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcUploadHclDb(new VsanApi.VsanVcUploadHclDbRequest(request)).VsanVcUploadHclDbResponse.returnval;
                return result;
            }
            var request650 = new VsanApi_650.VsanVcUploadHclDbRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.db = db;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVcUploadHclDb(new VsanApi_650.VsanVcUploadHclDbRequest(request650)).VsanVcUploadHclDbResponse.returnval;
            return resultToViewType;
        }

        /// <summary>
        /// Sends url unchanged on either binding; no format check is made here. The bool from
        /// returnval is returned as is.
        /// </summary>
        public bool VsanVcUpdateHclDbFromWeb(string url)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanVcUpdateHclDbFromWebRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.url = url;
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcUpdateHclDbFromWeb(new VsanApi.VsanVcUpdateHclDbFromWebRequest(request)).VsanVcUpdateHclDbFromWebResponse.returnval;
                return result;
            }
            var request650 = new VsanApi_650.VsanVcUpdateHclDbFromWebRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.url = url;
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVcUpdateHclDbFromWeb(new VsanApi_650.VsanVcUpdateHclDbFromWebRequest(request650)).VsanVcUpdateHclDbFromWebResponse.returnval;
            return resultToViewType;
        }

        /// <summary>
        /// Starts a rebalance for the cluster, sending targetHosts converted as one array, null
        /// included, and returns the reference from the reply. Both bindings send the same fields.
        /// </summary>
        public ManagedObjectReference VsanRebalanceCluster(ManagedObjectReference cluster, ManagedObjectReference[] targetHosts)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanRebalanceClusterRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.targetHosts = (VsanApi.ManagedObjectReference[])ToBindingType(targetHosts);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanRebalanceCluster(new VsanApi.VsanRebalanceClusterRequest(request)).VsanRebalanceClusterResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }

            var request650 = new VsanApi_650.VsanRebalanceClusterRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.targetHosts = (VsanApi_650.ManagedObjectReference[])ToBindingType(targetHosts);
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanRebalanceCluster(new VsanApi_650.VsanRebalanceClusterRequest(request650)).VsanRebalanceClusterResponse.returnval;
            return (ManagedObjectReference)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Takes the same inputs as VsanRebalanceCluster and sends them to the stop operation,
        /// returning the reference from that reply.
        /// </summary>
        public ManagedObjectReference VsanStopRebalanceCluster(ManagedObjectReference cluster, ManagedObjectReference[] targetHosts)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanStopRebalanceClusterRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.targetHosts = (VsanApi.ManagedObjectReference[])ToBindingType(targetHosts);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanStopRebalanceCluster(new VsanApi.VsanStopRebalanceClusterRequest(request)).VsanStopRebalanceClusterResponse.returnval;
                return (ManagedObjectReference)ToViewType(result);
            }

            var request650 = new VsanApi_650.VsanStopRebalanceClusterRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.targetHosts = (VsanApi_650.ManagedObjectReference[])ToBindingType(targetHosts);
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanStopRebalanceCluster(new VsanApi_650.VsanStopRebalanceClusterRequest(request650)).VsanStopRebalanceClusterResponse.returnval;
            return (ManagedObjectReference)ToViewType(resultToViewType);
        }

        /// <summary>
        /// Asks whether a rebalance is running for the cluster and targetHosts. The bool comes back
        /// without conversion on either binding.
        /// </summary>
        public bool VsanHealthIsRebalanceRunning(ManagedObjectReference cluster, ManagedObjectReference[] targetHosts)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthIsRebalanceRunningRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.targetHosts = (VsanApi.ManagedObjectReference[])ToBindingType(targetHosts);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthIsRebalanceRunning(new VsanApi.VsanHealthIsRebalanceRunningRequest(request)).VsanHealthIsRebalanceRunningResponse.returnval;
                return result;
            }
            var request650 = new VsanApi_650.VsanHealthIsRebalanceRunningRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            request650.targetHosts = (VsanApi_650.ManagedObjectReference[])ToBindingType(targetHosts);
            var resultToViewType = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthIsRebalanceRunning(new VsanApi_650.VsanHealthIsRebalanceRunningRequest(request650)).VsanHealthIsRebalanceRunningResponse.returnval;
            return resultToViewType;
        }

        /// <summary>
        /// Sends level unchanged on either binding; nothing here checks that it names a level the
        /// server accepts.
        /// </summary>
        public void VsanHealthSetLogLevel(string level)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthSetLogLevelRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.level = level;
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthSetLogLevel(new VsanApi.VsanHealthSetLogLevelRequest(request));
                // Ends the VsanApi path so the VsanApi_650 call is not also made.
                return;
            }
            var request650 = new VsanApi_650.VsanHealthSetLogLevelRequestType();
            request650._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            request650.level = level;
            ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanHealthSetLogLevel(new VsanApi_650.VsanHealthSetLogLevelRequest(request650));
        }

        /// <summary>
        /// Returns per-host SMART statistics summaries for the cluster, read from ...Response1. No
        /// version is refused, but only VsanApi clients are served.
        /// </summary>
        public VsanSmartStatsHostSummary[] VsanQueryVcClusterSmartStatsSummary(ManagedObjectReference cluster)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryVcClusterSmartStatsSummaryRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVcClusterSmartStatsSummary(new VsanApi.VsanQueryVcClusterSmartStatsSummaryRequest(request)).VsanQueryVcClusterSmartStatsSummaryResponse1;
                return (VsanSmartStatsHostSummary[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses "6.7.1" through "6.6", then non-VsanApi clients. It sends only _this and returns
        /// the same view type that VsanHealthTestVsanClusterTelemetryProxy accepts.
        /// </summary>
        public VsanClusterTelemetryProxyConfig VsanHealthQueryVsanProxyConfig()
        {
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanHealthQueryVsanProxyConfigRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHealthQueryVsanProxyConfig(new VsanApi.VsanHealthQueryVsanProxyConfigRequest(request)).VsanHealthQueryVsanProxyConfigResponse.returnval;
                return (VsanClusterTelemetryProxyConfig)ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses six versions, "7.0.1" through "6.6", then non-VsanApi clients. The converted
        /// spec is the only input, and the array from ...Response1 becomes the returned summaries.
        /// </summary>
        public VsanClusterHealthSummary[] VsanQueryClusterHistoricalHealth(VsanHistoricalHealthQuerySpec spec)
        {
            if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanQueryClusterHistoricalHealthRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.spec = (VsanApi.VsanHistoricalHealthQuerySpec)ToBindingType(spec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryClusterHistoricalHealth(new VsanApi.VsanQueryClusterHistoricalHealthRequest(request)).VsanQueryClusterHistoricalHealthResponse1;
                return (VsanClusterHealthSummary[])ToViewType(result);
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Refuses seven versions, "7.0.2" through "6.6", then non-VsanApi clients. It sends the
        /// converted spec and returns the server's bool directly.
        /// </summary>
        public bool SetVsanVcgMappingForHwDevices(VsanHwToVcgInfoMappingSpec spec)
        {
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (IsVsanNamespace)
            {
                var request = new VsanApi.SetVsanVcgMappingForHwDevicesRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.spec = (VsanApi.VsanHwToVcgInfoMappingSpec)ToBindingType(spec);
                var result = ((VsanApi.VsanhealthPortType)ServiceProxy).SetVsanVcgMappingForHwDevices(new VsanApi.SetVsanVcgMappingForHwDevicesRequest(request)).SetVsanVcgMappingForHwDevicesResponse.returnval;
                return result;
            }
            throw new NotSupportedException(string.Format(EvteTo.Vsan.Views.Properties.Resources.MethodNotSupported, Client.ApiVersion));
        }
    }
}
