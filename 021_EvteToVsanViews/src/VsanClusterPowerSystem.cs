/*
 * Wraps the cluster power operations of the vSAN health service so callers can work with view
 * types instead of binding types. Each method follows the same path. First it compares
 * Client.ApiVersion with a fixed list of version strings and throws NotSupportedException on a
 * match. It then checks that the view is in the vSAN namespace and builds a binding request whose
 * _this is this view's own MoRef. It sends that request through ServiceProxy, cast to
 * VsanhealthPortType, and converts the reply back with ToViewType.
 */
namespace EvteTo.Vsan.Views
{
   using Vmodl = EvteTo.Vim;

   /// <summary>
   /// This class exposes the APIs for cluster power management.
   /// </summary>
   public class VsanClusterPowerSystem : VsanView
   {
      #region Constructors

      /// <summary>
      /// Passes the client and managed object reference straight to VsanView; MoRef, ServiceProxy,
      /// Client and IsVsanNamespace all come from that base.
      /// </summary>
      public VsanClusterPowerSystem(VsanClient vsanClient, Vmodl.ManagedObjectReference moRef) : base(vsanClient, moRef)
      {
      }

      #endregion Constructors

      #region API Methods

      /// <summary>
      /// This API will be invoked when user tries to perform power operations on cluster.
      /// </summary>
      /// <param name="cluster">Managed Object Reference to the Cluster object</param>
      /// <param name="spec">Specs for power operations</param>
      /// <returns>Managed object reference to the task.</returns>
      public Vmodl.ManagedObjectReference PerformClusterPowerAction(
         Vmodl.ManagedObjectReference cluster,
         PerformClusterPowerActionSpec spec)
      {
         // The version gate uses exact string equality, so only the seven listed strings, "7.0.2"
         // down to "6.6", are rejected here. For example, "6.6.0" or "8.0.0" matches none of them
         // and goes on to the namespace check. The message comes from the MethodNotSupported
         // resource, formatted with the version.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // Every reference argument, including this view's own MoRef sent as _this, is
            // converted with ToBindingType and cast to its VsanApi binding type. The spec object
            // is converted the same way before the request is built.
            var request = new VsanApi.PerformClusterPowerActionRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               spec = (VsanApi.PerformClusterPowerActionSpec)this.ToBindingType(spec),
            };
            // The request type is wrapped in its Request message and sent on the shared
            // ServiceProxy, which must support VsanhealthPortType or the cast throws
            // InvalidCastException.
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .PerformClusterPowerAction(
               new VsanApi.PerformClusterPowerActionRequest(request));
            // The task reference sits in the returnval field of the response body. ToViewType
            // turns it back into a Vmodl.ManagedObjectReference, so the caller gets the task and
            // not a finished result.
            var returnval = output.PerformClusterPowerActionResponse.returnval;
            return (Vmodl.ManagedObjectReference)this.ToViewType(returnval);
         }
         // Reached only when no listed version matched and IsVsanNamespace is false, so a view
         // outside the vSAN namespace fails with the same MethodNotSupported message.
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// This API will be invoked when user tries to query cluster power context.
      /// </summary>
      /// <param name="cluster">Managed Object Reference to the Cluster object</param>
      /// <returns>ClusterPowerContext.</returns>
      public ClusterPowerContext QueryClusterPowerContext(Vmodl.ManagedObjectReference cluster)
      {
         // Applies the same seven-version gate as PerformClusterPowerAction, so both methods are
         // available for exactly the same client versions.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // Only the target cluster is sent alongside _this. There is no spec, so the server
            // decides what the returned context contains.
            var request = new VsanApi.QueryClusterPowerContextRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .QueryClusterPowerContext(
               new VsanApi.QueryClusterPowerContextRequest(request));
            var returnval = output.QueryClusterPowerContextResponse.returnval;
            // The returnval of the response is converted by ToViewType and cast to the view-side
            // ClusterPowerContext.
            return (ClusterPowerContext)this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// This API will be invoked when user tries to update cluster power status.
      /// </summary>
      /// <param name="cluster">Managed Object Reference to the Cluster object</param>
      /// <param name="status">Cluster power status to be updated</param>
      /// <returns>true if update successful.</returns>
      public bool UpdateClusterPowerStatus(Vmodl.ManagedObjectReference cluster, string status)
      {
         // Uses the same version list as the other two power methods.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The status string is passed through unchanged. Its allowed values are not checked
            // here, so validation is left to the server.
            var request = new VsanApi.UpdateClusterPowerStatusRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               status = status,
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .UpdateClusterPowerStatus(
               new VsanApi.UpdateClusterPowerStatusRequest(request));
            var returnval = output.UpdateClusterPowerStatusResponse.returnval;
            // The boolean from the response body is returned directly, with no ToViewType
            // conversion, because it is a plain value.
            return (bool)returnval;
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      #endregion API Methods
   }
}
