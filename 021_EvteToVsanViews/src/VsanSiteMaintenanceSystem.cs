/*
 * Wraps five remote site maintenance operations behind methods that all follow one pattern. First,
 * each method rejects the client when its ApiVersion string equals one of twelve listed values.
 * Next, only if IsVsanNamespace is true, it converts the caller's arguments with ToBindingType
 * into a VsanApi request and sends it through ServiceProxy cast to VsanApi.VsanhealthPortType.
 * Finally, it converts the reply back with ToViewType. A version that is not listed but fails the
 * IsVsanNamespace test ends in the same NotSupportedException as a listed one. The methods only
 * read the inherited Client, MoRef, ServiceProxy and IsVsanNamespace, and none of them calls
 * another.
 */
namespace EvteTo.Vsan.Views
{
   using System;

   using EvteTo.Vim;
   
   /// <summary>
   /// View over one managed object, the MoRef given at construction, which every request built
   /// below places in its _this field.
   /// </summary>
   public class VsanSiteMaintenanceSystem : VsanView
   {

      /// <summary>
      /// Adds no state of its own; the client and reference go straight to VsanView, whose Client,
      /// MoRef and ServiceProxy the methods below rely on.
      /// </summary>
      public VsanSiteMaintenanceSystem(
         VsanClient vsanClient, 
         ManagedObjectReference moRef) :
            base(vsanClient, moRef)
      {
      }


      /// <summary>
      /// Sends an enter request naming a fault domain and a cluster, and returns the
      /// ManagedObjectReference found in the reply's returnval after conversion. Neither argument
      /// is checked here; a null faultDomainName is copied into the request as is.
      /// </summary>
      public ManagedObjectReference VsanEnterSiteMaintenanceMode(System.String faultDomainName, EvteTo.Vim.ManagedObjectReference cluster)

      {
         if (this.Client.ApiVersion == "9.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.3"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // Only the VsanApi binding is offered for this call; when IsVsanNamespace is false there
         // is no other binding to try and control drops to the final throw.
         if (IsVsanNamespace)
         {
            var req = new VsanApi.VsanEnterSiteMaintenanceModeRequestType();
            // _this carries this view's own reference, converted to binding form; a non-null
            // ToBindingType result of another type makes this explicit cast throw
            // InvalidCastException.
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.faultDomainName = faultDomainName;
            // The caller's cluster goes through the same conversion as MoRef, so both references
            // travel in the same binding form.
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // The request type is wrapped in a VsanEnterSiteMaintenanceModeRequest message, and
            // the answer is unwrapped two levels, response body then returnval. ServiceProxy must
            // really be a VsanApi.VsanhealthPortType, or this cast throws before anything is sent.
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanEnterSiteMaintenanceMode(new VsanApi.VsanEnterSiteMaintenanceModeRequest(req)).VsanEnterSiteMaintenanceModeResponse.returnval;
            // The binding result is handed to ToViewType and the returned object is cast to the
            // view-side ManagedObjectReference that callers work with.
            return (ManagedObjectReference) ToViewType(result);
         }
         // Reached for any ApiVersion not listed above when IsVsanNamespace is false.
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      
      /// <summary>
      /// Mirror of VsanEnterSiteMaintenanceMode, with the same arguments, the same guards and the
      /// same namespace requirement, differing only in the request, message and response types for
      /// the exit operation.
      /// </summary>
      public ManagedObjectReference VsanExitSiteMaintenanceMode(System.String faultDomainName, EvteTo.Vim.ManagedObjectReference cluster)

      {
         // Same twelve exact-match guards as the enter method; each of the five methods keeps its
         // own copy of this list, so a change to supported versions must be repeated in all of
         // them.
         if (this.Client.ApiVersion == "9.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.3"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // As in the enter method, no fallback binding exists when IsVsanNamespace is false.
         if (IsVsanNamespace)
         {
            var req = new VsanApi.VsanExitSiteMaintenanceModeRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.faultDomainName = faultDomainName;
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // The reply is unwrapped through VsanExitSiteMaintenanceModeResponse.returnval, the
            // same two-level shape as the enter call.
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanExitSiteMaintenanceMode(new VsanApi.VsanExitSiteMaintenanceModeRequest(req)).VsanExitSiteMaintenanceModeResponse.returnval;
            return (ManagedObjectReference) ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      
      /// <summary>
      /// Asks the server to run a precheck for a cluster described by a VsanSiteMaintenanceSpec and
      /// returns the ManagedObjectReference from the reply. Unlike enter and exit it takes no
      /// separate fault domain name, and its cluster argument comes first.
      /// </summary>
      public ManagedObjectReference VsanPerformSiteMaintenancePrecheck(EvteTo.Vim.ManagedObjectReference cluster, VsanSiteMaintenanceSpec spec)

      {
         // Same twelve exact-match guards, rejecting the same versions as the other four methods.
         if (this.Client.ApiVersion == "9.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.3"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var req = new VsanApi.VsanPerformSiteMaintenancePrecheckRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // The spec is converted whole and cast to VsanApi.VsanSiteMaintenanceSpec, so the
            // conversion must yield exactly that binding type.
            req.spec = (VsanApi.VsanSiteMaintenanceSpec) ToBindingType(spec);
            // Same message wrapping and returnval unwrapping as the enter call, under the precheck
            // request and response types.
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanPerformSiteMaintenancePrecheck(new VsanApi.VsanPerformSiteMaintenancePrecheckRequest(req)).VsanPerformSiteMaintenancePrecheckResponse.returnval;
            return (ManagedObjectReference) ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      
      /// <summary>
      /// Reads precheck status for one fault domain of a cluster. The parameters come as cluster
      /// then faultDomainName, the reverse of enter and exit, so argument order cannot be copied
      /// between these calls.
      /// </summary>
      public VsanSiteMaintenancePrecheckStatus VsanGetSiteMaintenancePrecheckStatus(EvteTo.Vim.ManagedObjectReference cluster, System.String faultDomainName)

      {
         // Same twelve exact-match guards as the other methods.
         if (this.Client.ApiVersion == "9.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.3"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var req = new VsanApi.VsanGetSiteMaintenancePrecheckStatusRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            req.faultDomainName = faultDomainName;
            // Here returnval holds a VsanSiteMaintenancePrecheckStatus object rather than a
            // reference.
            VsanApi.VsanSiteMaintenancePrecheckStatus result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanGetSiteMaintenancePrecheckStatus(new VsanApi.VsanGetSiteMaintenancePrecheckStatusRequest(req)).VsanGetSiteMaintenancePrecheckStatusResponse.returnval;
            return (VsanSiteMaintenancePrecheckStatus) ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      
      /// <summary>
      /// Returns a cluster's site maintenance state as an array of VsanSiteMaintenanceInfo, and
      /// needs only the cluster besides the view's own reference.
      /// </summary>
      public VsanSiteMaintenanceInfo[] VsanQueryClusterSiteMaintenanceState(EvteTo.Vim.ManagedObjectReference cluster)

      {
         // Same twelve exact-match guards as the other methods.
         if (this.Client.ApiVersion == "9.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.3"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "8.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.2"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var req = new VsanApi.VsanQueryClusterSiteMaintenanceStateRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // Array replies are read from the VsanQueryClusterSiteMaintenanceStateResponse1
            // property, not from a returnval field as in the single-value calls above.
            VsanApi.VsanSiteMaintenanceInfo[] result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanQueryClusterSiteMaintenanceState(new VsanApi.VsanQueryClusterSiteMaintenanceStateRequest(req)).VsanQueryClusterSiteMaintenanceStateResponse1;
            // The whole binding array passes through one ToViewType call; a null from ToViewType
            // also passes the cast and reaches the caller as null.
            return (VsanSiteMaintenanceInfo[]) ToViewType(result);
         }
         // Reached for any ApiVersion not listed above when IsVsanNamespace is false.
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      
   }
}
