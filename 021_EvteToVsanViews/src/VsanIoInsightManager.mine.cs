/*
 * Client-side view of an IO insight manager object, with five calls that start, stop, query,
 * delete and rename IO insight runs on a cluster. Each method first rejects a fixed set of
 * Client.ApiVersion strings. If IsVsanNamespace holds, it then builds a binding request whose
 * _this is the view's MoRef and converts view-typed arguments with ToBindingType. It calls the
 * VsanhealthPortType proxy from the base class and converts any result back with ToViewType. The
 * class keeps no state between calls. Later calls name a run by runName together with a cluster
 * reference, the same pair StartIoInsight takes.
 */
namespace EvteTo.Vsan.Views {
    using System;
    using System.ServiceModel;
    using EvteTo.Vim;



    public class VsanIoInsightManager : VsanView {
        public VsanIoInsightManager(VsanClient vsanClient, ManagedObjectReference moRef) :
            base(vsanClient, moRef) {
        }

        /// <summary>
        /// Starts a run named runName on cluster and returns the managed object reference from the
        /// reply, converted to the EvteTo.Vim type. targetHosts and targetVMs are sent as converted
        /// arrays.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference StartIoInsight(EvteTo.Vim.ManagedObjectReference cluster, System.String runName, Nullable<long> durationSec, EvteTo.Vim.ManagedObjectReference[] targetHosts, EvteTo.Vim.ManagedObjectReference[] targetVMs) {
			// These are exact string comparisons, so only these five values are refused here. A
			// version such as "6.7" matches none of them and falls through to the IsVsanNamespace
			// test.
			if (Client.ApiVersion == "7.0.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			// Reached only for versions not listed above. If this test fails, the same
			// NotSupportedException is thrown, so the version list changes the outcome only when
			// IsVsanNamespace is true.
			if (IsVsanNamespace) {
                VsanApi.StartIoInsightRequestType request = new VsanApi.StartIoInsightRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.runName = runName;
                // A null durationSec clears durationSecSpecified, so the serializer leaves the
                // element out. For example, durationSec 600 sets the field to 600 and the flag to
                // true.
                if (durationSec != null) {
                    request.durationSec = (long)durationSec;
                    request.durationSecSpecified = true;
                } else {
                    request.durationSecSpecified = false;
                }
                request.targetHosts = (VsanApi.ManagedObjectReference[])ToBindingType(targetHosts);
                request.targetVMs = (VsanApi.ManagedObjectReference[])ToBindingType(targetVMs);
                // The proxy takes the request inside a StartIoInsightRequest wrapper and returns a
                // StartIoInsightResponse1 wrapper rather than the bare result.
                VsanApi.StartIoInsightResponse1 startIoInsightResponse = ((VsanApi.VsanhealthPortType)base.ServiceProxy).StartIoInsight(new VsanApi.StartIoInsightRequest(request));
                // returnval holds a binding-layer reference, and the next line maps it back with
                // ToViewType so callers never see VsanApi types.
                VsanApi.ManagedObjectReference retVal = (VsanApi.ManagedObjectReference)startIoInsightResponse.StartIoInsightResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
            }
            else {
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

        /// <summary>
        /// Stops the run named runName on cluster, sends per-host info, and returns the reference
        /// from the reply in view form, in the same way as StartIoInsight.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference StopIoInsight(EvteTo.Vim.ManagedObjectReference cluster, System.String runName, EvteTo.Vsan.Views.VsanHostIoInsightInfo[] hostsIoInsightInfos) {
			// Same refused version list as StartIoInsight. Each method keeps its own copy, so
			// editing one list does not change the others.
			if (Client.ApiVersion == "7.0.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (IsVsanNamespace) {
                VsanApi.StopIoInsightRequestType request = new VsanApi.StopIoInsightRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.runName = runName;
                // The view-namespace VsanHostIoInsightInfo array is converted to the VsanApi array
                // type the request field expects.
                request.hostsIoInsightInfos = (VsanApi.VsanHostIoInsightInfo[])ToBindingType(hostsIoInsightInfos);
                VsanApi.StopIoInsightResponse1 stopIoInsightResponse = ((VsanApi.VsanhealthPortType)base.ServiceProxy).StopIoInsight(new VsanApi.StopIoInsightRequest(request));
                VsanApi.ManagedObjectReference retVal = (VsanApi.ManagedObjectReference)stopIoInsightResponse.StopIoInsightResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
            }
            else {
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

        /// <summary>
        /// Returns the run instances the server reports for querySpec and cluster, converted to
        /// view types.
        /// </summary>
        public VsanIoInsightInstance[] QueryIoInsightInstances(VsanIoInsightInstanceQuerySpec querySpec, EvteTo.Vim.ManagedObjectReference cluster) {
			if (Client.ApiVersion == "7.0.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			// querySpec and cluster are converted separately, since one is a spec object and the
			// other a managed object reference.
			if (IsVsanNamespace) {
                VsanApi.QueryIoInsightInstancesRequestType request = new VsanApi.QueryIoInsightInstancesRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.querySpec = (VsanApi.VsanIoInsightInstanceQuerySpec)ToBindingType(querySpec);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                VsanApi.QueryIoInsightInstancesResponse queryIoInsightInstancesResponse = ((VsanApi.VsanhealthPortType)base.ServiceProxy).QueryIoInsightInstances(new VsanApi.QueryIoInsightInstancesRequest(request));
                // Unlike the other calls, the array comes straight from the
                // QueryIoInsightInstancesResponse1 member of the reply wrapper, not from a
                // returnval field.
                VsanApi.VsanIoInsightInstance[] retVal = (VsanApi.VsanIoInsightInstance[])queryIoInsightInstancesResponse.QueryIoInsightInstancesResponse1;
                return (EvteTo.Vsan.Views.VsanIoInsightInstance[])ToViewType(retVal);
            }
            else {
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

        /// <summary>
        /// Deletes the run named runName on cluster. The reply is not read, so the method returns
        /// once the proxy call completes.
        /// </summary>
        public void DeleteIoInsightInstance(System.String runName, EvteTo.Vim.ManagedObjectReference cluster) {
			if (Client.ApiVersion == "7.0.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			// runName is passed as given, with no check here for null or empty values.
			if (IsVsanNamespace) {
                VsanApi.DeleteIoInsightInstanceRequestType request = new VsanApi.DeleteIoInsightInstanceRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.runName = runName;
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                ((VsanApi.VsanhealthPortType)base.ServiceProxy).DeleteIoInsightInstance(new VsanApi.DeleteIoInsightInstanceRequest(request));
            }
            else {
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

        /// <summary>
        /// Renames a run from oldRunName to newRunName within cluster. Both names are sent as
        /// given, with no check here that they differ.
        /// </summary>
        public void RenameIoInsightInstance(System.String oldRunName, System.String newRunName, EvteTo.Vim.ManagedObjectReference cluster) {
			if (Client.ApiVersion == "7.0.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.7.0") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			// Builds the request only after the version checks pass, so a refused version never
			// reaches the proxy.
			if (IsVsanNamespace) {
                VsanApi.RenameIoInsightInstanceRequestType request = new VsanApi.RenameIoInsightInstanceRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.oldRunName = oldRunName;
                request.newRunName = newRunName;
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                ((VsanApi.VsanhealthPortType)base.ServiceProxy).RenameIoInsightInstance(new VsanApi.RenameIoInsightInstanceRequest(request));
            }
            else {
                // Same fallback as the other methods when the namespace check fails.
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

	}
}
