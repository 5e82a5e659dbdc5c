namespace EvteTo.Vsan.Views {
  using System.Linq;
  using System;
  using Vimtype = EvteTo.Vim;
  using VmodlTypes = EvteTo.Vim;
  using VimApi = EvteTo.Vim;

  /// <summary>
  /// View over a server-side managed object; every call is sent for this object's MoRef and goes
  /// through the vSAN health port type.
  /// </summary>
  public class VsanSkySystem: VsanView {
     
     public VsanSkySystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
        : base(vsanClient, moRef) {
     }
     

     /// <summary>
     /// Remediation for Sky service of vSAN file service.
     /// </summary>
     /// <param name="config">(required) Sky service config that needs to be remediated &lt;see cref="EvteTo.Vsan.Views.VsanSkyConfig" /&gt;</param>
     /// <returns><see cref="EvteTo.Vim.ManagedObjectReference"/> returned by the service or <c>null</c></returns>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     /// <seealso cref="EvteTo.Vim.ManagedObjectReference.Type" />
     public EvteTo.Vim.ManagedObjectReference VsanRemediateVsanSkyService(VsanSkyConfig config) {
        // Exact string match on the API version, so only these listed versions are refused here;
        // any other version string falls through to the namespace check below.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // Even an unlisted version is refused unless the client is bound to the vSAN namespace,
        // because the call is only defined on the vSAN health port.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanRemediateVsanSkyServiceRequestType request = new VsanApi.VsanRemediateVsanSkyServiceRequestType();
           // The request carries this view's own reference as the target object; the cluster or
           // config argument is a separate field.
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           // The view-side config is converted to the wire binding type before sending; the cast
           // assumes ToBindingType returns the vSAN binding type.
           request.config = (VsanApi.VsanSkyConfig)ToBindingType(config);
           // make the actual request to the server
           VsanApi.ManagedObjectReference taskRef = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanRemediateVsanSkyService(new VsanApi.VsanRemediateVsanSkyServiceRequest(request)).VsanRemediateVsanSkyServiceResponse.returnval;
           // return the result
           return (EvteTo.Vim.ManagedObjectReference)ToViewType(taskRef);
        }
        // Reached only when no listed version matched and the client is not in the vSAN namespace.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }
     

     /// <summary>
     /// Query the storage usage of Sky service on vSAN file service.
     /// </summary>
     /// <param name="cluster">cluster (required) &lt;see cref="EvteTo.Vim.ClusterComputeResource" /&gt;</param>
     /// <returns><see cref="EvteTo.Vim.ManagedObjectReference"/> returned by the service or <c>null</c></returns>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     /// <seealso cref="EvteTo.Vim.ManagedObjectReference.Type" />
     public EvteTo.Vim.ManagedObjectReference VsanQueryVsanSkyUsage(EvteTo.Vim.ManagedObjectReference cluster) {
        // Same version gate as the other methods here: the listed versions are refused by exact
        // match before any request is built.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // The usage query is only sent through the vSAN health port, so a client outside the vSAN
        // namespace is refused.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanQueryVsanSkyUsageRequestType request = new VsanApi.VsanQueryVsanSkyUsageRequestType();
           // The target is this view's reference, while the cluster to query travels in its own
           // field.
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           // The caller's cluster reference is converted to the binding type; what happens on a
           // null reference depends on ToBindingType.
           request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
           // make the actual request to the server
           VsanApi.ManagedObjectReference taskRef = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryVsanSkyUsage(new VsanApi.VsanQueryVsanSkyUsageRequest(request)).VsanQueryVsanSkyUsageResponse.returnval;
           // return the result
           return (EvteTo.Vim.ManagedObjectReference)ToViewType(taskRef);
        }
        // Thrown when the version passed the gate but the client is not in the vSAN namespace.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }
     

     /// <summary>
     /// Query the health of Sky service.
     /// </summary>
     /// <param name="cluster">cluster (required) &lt;see cref="EvteTo.Vim.ClusterComputeResource" /&gt;</param>
     /// <returns><see cref="EvteTo.Vsan.Views.VsanSkyClusterHealthSummary"/> returned by the service or <c>null</c> &lt;see cref="EvteTo.Vsan.Views.VsanSkyClusterHealthSummary" /&gt;</returns>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     public VsanSkyClusterHealthSummary VsanClusterQueryVsanSkyHealth(EvteTo.Vim.ManagedObjectReference cluster) {
        // Versions are compared as exact strings, so a differently written version such as "8.0"
        // is not caught by this list.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // The health query needs the vSAN health port, so it is only sent when the client is in
        // the vSAN namespace.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanClusterQueryVsanSkyHealthRequestType request = new VsanApi.VsanClusterQueryVsanSkyHealthRequestType();
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           // The cluster reference is converted to the binding type before sending.
           request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
           // make the actual request to the server
           VsanApi.VsanSkyClusterHealthSummary result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterQueryVsanSkyHealth(new VsanApi.VsanClusterQueryVsanSkyHealthRequest(request)).VsanClusterQueryVsanSkyHealthResponse.returnval;
           // return the result
           return (VsanSkyClusterHealthSummary)ToViewType(result);
        }
        // Reached when the namespace check fails for a version that is not listed above.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }
     

     /// <summary>
     /// Query all the local skicky objects on a cluster.
     /// </summary>
     /// <param name="cluster">cluster (required) &lt;see cref="EvteTo.Vim.ClusterComputeResource" /&gt;</param>
     /// <returns><see cref="string[]"/> returned by the service or <c>null</c></returns>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     public string[] VsanClusterQueryLocalSkickyObjects(EvteTo.Vim.ManagedObjectReference cluster) {
        // This method uses the same list of refused versions as the other calls on this view.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // The query is only sent through the vSAN health port, so it needs the vSAN namespace.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanClusterQueryLocalSkickyObjectsRequestType request = new VsanApi.VsanClusterQueryLocalSkickyObjectsRequestType();
           // The target is this view's reference; the cluster is passed in its own field.
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           // The cluster reference is converted to the binding type before sending.
           request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
           // make the actual request to the server
           System.String[] result1 = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterQueryLocalSkickyObjects(new VsanApi.VsanClusterQueryLocalSkickyObjectsRequest(request)).VsanClusterQueryLocalSkickyObjectsResponse1;
           // return the result
           return result1;
        }
        // Thrown when the client is not in the vSAN namespace.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }
     

     /// <summary>
     /// Append more skicky objects on a cluster.
     /// </summary>
     /// <param name="cluster">cluster (required) &lt;see cref="EvteTo.Vim.ClusterComputeResource" /&gt;</param>
     /// <param name="objectUuids">objectUuids (required) &lt;see cref="string" /&gt;</param>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     public void VsanClusterAddSkickyObjects(EvteTo.Vim.ManagedObjectReference cluster,
          string[] objectUuids) {
        // Refused versions are checked first, so nothing is sent to a server on a listed version.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // Adding objects needs the vSAN health port, so the call is only made in the vSAN
        // namespace.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanClusterAddSkickyObjectsRequestType request = new VsanApi.VsanClusterAddSkickyObjectsRequestType();
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
           // The UUID array is passed on as it is, with no check for null, empty or duplicate
           // entries; the server decides how to handle them.
           request.objectUuids = objectUuids;
           // make the actual request to the server
           ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterAddSkickyObjects(new VsanApi.VsanClusterAddSkickyObjectsRequest(request));
           // The service returns no value, so success only means the call did not throw.
           return;
        }
        // Thrown when the client is not in the vSAN namespace.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }
     

     /// <summary>
     /// Remove some skicky objects from a cluster.
     /// </summary>
     /// <param name="cluster">cluster (required) &lt;see cref="EvteTo.Vim.ClusterComputeResource" /&gt;</param>
     /// <param name="objectUuids">objectUuids (required) &lt;see cref="string" /&gt;</param>
     /// <exception cref="System.NotSupportedException">May be thrown if the server does not support the method</exception>
     /// <exception cref="EvteTo.Vim.VimException">May be thrown if any error occurs executing the method on the server</exception>
     public void VsanClusterRemoveSkickyObjects(EvteTo.Vim.ManagedObjectReference cluster,
          string[] objectUuids) {
        // Uses the same version gate as the add call, so add and remove are refused on the same
        // versions.
        if (Client.ApiVersion == "8.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.2") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "7.0.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.7.0") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6.1") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        if (Client.ApiVersion == "6.6") {
           throw new System.NotSupportedException(
               System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }
        // Removing objects needs the vSAN health port, so the call is only made in the vSAN
        // namespace.
        if (IsVsanNamespace) {
           // initialize request argument
           VsanApi.VsanClusterRemoveSkickyObjectsRequestType request = new VsanApi.VsanClusterRemoveSkickyObjectsRequestType();
           request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
           request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
           // The UUIDs are passed on unchecked, so the server handles null, empty, duplicate or
           // unknown entries.
           request.objectUuids = objectUuids;
           // make the actual request to the server
           ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterRemoveSkickyObjects(new VsanApi.VsanClusterRemoveSkickyObjectsRequest(request));
           // Nothing is returned; success is only that no exception was thrown.
           return;
        }
        // Thrown when the client is not in the vSAN namespace.
        throw new System.NotSupportedException(
            System.String.Format(Resources.MethodNotSupported, Client.ApiVersion));
     }

   }
}
