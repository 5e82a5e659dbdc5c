/*
 * Answers space usage queries for a cluster by copying arguments into a request whose _this is the
 * view's MoRef, calling ServiceProxy and converting the reply with ToViewType. VsanQuerySpaceUsage
 * alone has a second path, through the VsanApi_650 binding, taken when IsVsanNamespace is false.
 * The other two methods first reject a listed set of ApiVersion strings by exact match and then
 * require IsVsanNamespace. The one-argument overload delegates with nulls.
 */
namespace EvteTo.Vsan.Views {

   using System;

   using EvteTo.Vim;
   
   public class VsanSpaceReportSystem : VsanView {

      public VsanSpaceReportSystem(
         VsanClient vsanClient, 
         ManagedObjectReference moRef) :
            base(vsanClient, moRef) {
      }


      /// <summary>
      /// Has no version guard; storagePolicies and whatifCapacityOnly reach the server only on the
      /// VsanApi path, while the VsanApi_650 path sends the cluster alone and ignores both.
      /// </summary>
      public VsanSpaceUsage VsanQuerySpaceUsage(EvteTo.Vim.ManagedObjectReference cluster, VirtualMachineProfileSpec[] storagePolicies, System.Nullable<Boolean> whatifCapacityOnly) {
         if (IsVsanNamespace) {
            var req = new VsanApi.VsanQuerySpaceUsageRequestType();
            req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            req.storagePolicies = (VsanApi.VirtualMachineProfileSpec[])ToBindingType(storagePolicies);
            // A null flag gives whatifCapacityOnly false and whatifCapacityOnlySpecified false; a
            // true flag gives true and true, so an omitted argument is marked unset rather than
            // treated as an explicit false.
            req.whatifCapacityOnly = whatifCapacityOnly.GetValueOrDefault();
            req.whatifCapacityOnlySpecified = whatifCapacityOnly != null;
            VsanApi.VsanSpaceUsage result = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQuerySpaceUsage(new VsanApi.VsanQuerySpaceUsageRequest(req)).VsanQuerySpaceUsageResponse.returnval;
            return (VsanSpaceUsage)ToViewType(result);
         } else {
            // Any client for which IsVsanNamespace is false lands on this VsanApi_650 request.
            var req = new VsanApi_650.VsanQuerySpaceUsageRequestType();
            req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            VsanApi_650.VsanSpaceUsage result = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQuerySpaceUsage(new VsanApi_650.VsanQuerySpaceUsageRequest(req)).VsanQuerySpaceUsageResponse.returnval;
            return (VsanSpaceUsage)ToViewType(result);
         }
      }

      /// <summary>
      /// Rejects five exact ApiVersion values, 7.0.0 plus the four 6.x ones; later strings such as
      /// "7.0.1" pass to the IsVsanNamespace check.
      /// </summary>
      public VsanSpaceUsageWithDatastoreType[] QueryVsanManagedStorageSpaceUsage(
         EvteTo.Vim.ManagedObjectReference cluster, QueryVsanManagedStorageSpaceUsageSpec querySpec){
         if (Client.ApiVersion == "7.0.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6"){
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var req = new VsanApi.QueryVsanManagedStorageSpaceUsageRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            req.querySpec = (VsanApi.QueryVsanManagedStorageSpaceUsageSpec) ToBindingType(querySpec);
            // The array reply is read from the QueryVsanManagedStorageSpaceUsageResponse1
            // property.
            VsanApi.VsanSpaceUsageWithDatastoreType[] result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).QueryVsanManagedStorageSpaceUsage(new VsanApi.QueryVsanManagedStorageSpaceUsageRequest(req)).QueryVsanManagedStorageSpaceUsageResponse1;
            return (VsanSpaceUsageWithDatastoreType[]) ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }

      /// <summary>
      /// Rejects only the four 6.x versions, so unlike QueryVsanManagedStorageSpaceUsage it lets
      /// "7.0.0" through to the IsVsanNamespace check.
      /// </summary>
      public VsanEntitySpaceUsage[] VsanQueryEntitySpaceUsage(
         EvteTo.Vim.ManagedObjectReference cluster, VsanSpaceQuerySpec querySpec) {
         if (this.Client.ApiVersion == "6.7.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.7.0") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (this.Client.ApiVersion == "6.6") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if (IsVsanNamespace){
            var req = new VsanApi.VsanQueryEntitySpaceUsageRequestType();
            req._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
            req.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            req.querySpec = (VsanApi.VsanSpaceQuerySpec) ToBindingType(querySpec);
            VsanApi.VsanEntitySpaceUsage[] result = ((VsanApi.VsanhealthPortType) this.ServiceProxy).VsanQueryEntitySpaceUsage(new VsanApi.VsanQueryEntitySpaceUsageRequest(req)).VsanQueryEntitySpaceUsageResponse1;
            return (VsanEntitySpaceUsage[]) ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
      }
      
      /// <summary>
      /// On the VsanApi path the nulls leave whatifCapacityOnlySpecified false; on the VsanApi_650
      /// path they are never read.
      /// </summary>
      public VsanSpaceUsage VsanQuerySpaceUsage(EvteTo.Vim.ManagedObjectReference cluster) {
         return VsanQuerySpaceUsage(cluster, null, null);
      }
   }
}
