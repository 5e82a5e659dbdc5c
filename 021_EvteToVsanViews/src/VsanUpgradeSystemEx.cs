/*
 * Drives vSAN on-disk format upgrades for a cluster: it starts an upgrade, runs task-based or
 * direct preflight checks, and reads the supported format version and the upgrade status. Each
 * method builds the same request twice over two binding namespaces: the VsanApi types when
 * IsVsanNamespace is true, and the VsanApi_650 types otherwise, both sent through the same
 * ServiceProxy cast to that namespace's port type. MoRef and the arguments go through
 * ToBindingType and the replies through ToViewType, except the format version, which comes back as
 * a plain int. No method here throws NotSupportedException itself; when IsVsanNamespace is false
 * they always send a VsanApi_650 request instead.
 */
using System;


namespace EvteTo.Vsan.Views{

public class VsanUpgradeSystemEx: VsanView{

   public VsanUpgradeSystemEx(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
                    : base( vsanClient, moRef ){
   }

   /// <summary>
   /// Returns a reference to the upgrade task, not its result. Each of the three nullable flags is
   /// sent as a value plus a Specified marker, so a null argument and false stay distinct.
   /// </summary>
   public EvteTo.Vim.ManagedObjectReference PerformVsanUpgradeEx(EvteTo.Vim.ManagedObjectReference cluster, bool? performObjectUpgrade, bool? downgradeFormat, bool? allowReducedRedundancy, EvteTo.Vim.ManagedObjectReference[] excludeHosts, VsanDiskFormatConversionSpec spec) {
      if (IsVsanNamespace) {
         VsanApi.PerformVsanUpgradeExRequestType requestParams = 
            new VsanApi.PerformVsanUpgradeExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
         // For example, performObjectUpgrade = null sends false with performObjectUpgradeSpecified
         // false, while false sends false with the marker true.
         requestParams.performObjectUpgrade = performObjectUpgrade??default(bool);
         requestParams.performObjectUpgradeSpecified = performObjectUpgrade != null;
         requestParams.downgradeFormat = downgradeFormat??default(bool);
         requestParams.downgradeFormatSpecified = downgradeFormat != null;
         requestParams.allowReducedRedundancy = allowReducedRedundancy??default(bool);
         requestParams.allowReducedRedundancySpecified = allowReducedRedundancy != null;
         // The host array and the conversion spec are cast to the VsanApi array and spec types, so
         // ToBindingType must yield those exact types for the casts to succeed.
         requestParams.excludeHosts = (VsanApi.ManagedObjectReference[]) ToBindingType(excludeHosts);
         requestParams.spec = (VsanApi.VsanDiskFormatConversionSpec) ToBindingType(spec);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).PerformVsanUpgradeEx(
            new VsanApi.PerformVsanUpgradeExRequest( 
                                    requestParams ));
         VsanApi.ManagedObjectReference result = response.PerformVsanUpgradeExResponse.returnval;
         return (EvteTo.Vim.ManagedObjectReference) ToViewType(result);
      }

      // Fallback for when IsVsanNamespace is false: it fills the same fields in the same way but
      // with VsanApi_650 types, so a field added or changed in one branch has to be mirrored here
      // or the two namespaces get different requests.
      VsanApi_650.PerformVsanUpgradeExRequestType server650RequestParams = 
         new VsanApi_650.PerformVsanUpgradeExRequestType();
      server650RequestParams._this = (VsanApi_650.ManagedObjectReference) ToBindingType(MoRef);
      server650RequestParams.cluster = (VsanApi_650.ManagedObjectReference) ToBindingType(cluster);
      server650RequestParams.performObjectUpgrade =
         performObjectUpgrade??default(bool);
      server650RequestParams.performObjectUpgradeSpecified = performObjectUpgrade != null;
      server650RequestParams.downgradeFormat = downgradeFormat??default(bool);
      server650RequestParams.downgradeFormatSpecified = downgradeFormat != null;
      server650RequestParams.allowReducedRedundancy =
         allowReducedRedundancy??default(bool);
      server650RequestParams.allowReducedRedundancySpecified = allowReducedRedundancy != null;
      server650RequestParams.excludeHosts = (VsanApi_650.ManagedObjectReference[])
                                         ToBindingType(excludeHosts);
      server650RequestParams.spec = (VsanApi_650.VsanDiskFormatConversionSpec)
                                    ToBindingType(spec);
      // The same ServiceProxy object is cast to the VsanApi_650 port type here, so which branch
      // runs depends only on IsVsanNamespace, not on a separate proxy.
      var server650Response = ((VsanApi_650.VsanhealthPortType) ServiceProxy).PerformVsanUpgradeEx( new VsanApi_650.PerformVsanUpgradeExRequest( server650RequestParams ));
      VsanApi_650.ManagedObjectReference result650 = server650Response.PerformVsanUpgradeExResponse.returnval;
      // The VsanApi_650 reference goes back through ToViewType, so callers get the same view type
      // from either branch.
      return (EvteTo.Vim.ManagedObjectReference) ToViewType(result650);
   }


   

   /**
    * Prepare for VSAN upgrade.
    *
    * @param cluster The cluster whose upgrade status is to be built.
    * Only standard cluster is supported.
    * @return a value of type 'Task'
    */
   public EvteTo.Vim.ManagedObjectReference PerformVsanUpgradePreflightAsyncCheck_Task(EvteTo.Vim.ManagedObjectReference cluster, bool? downgradeFormat, VsanDiskFormatConversionSpec spec) {
      // Starts the preflight check as a server task and returns the task reference; the direct
      // variant below returns the check result instead.
      if (IsVsanNamespace) {		   
         VsanApi.PerformVsanUpgradePreflightAsyncCheckRequestType requestParams =
            new VsanApi.PerformVsanUpgradePreflightAsyncCheckRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
         requestParams.downgradeFormat = downgradeFormat?? default(bool);
         requestParams.downgradeFormatSpecified = downgradeFormat != null;
         requestParams.spec = (VsanApi.VsanDiskFormatConversionSpec) ToBindingType(spec);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).PerformVsanUpgradePreflightAsyncCheck_Task( new VsanApi.PerformVsanUpgradePreflightAsyncCheck_TaskRequest(requestParams));
         VsanApi.ManagedObjectReference result = response.PerformVsanUpgradePreflightAsyncCheck_TaskResponse.returnval;
         return (EvteTo.Vim.ManagedObjectReference) ToViewType(result);
      }

      // The request type name differs between namespaces, ending in _TaskRequestType here but in
      // CheckRequestType in VsanApi, so mirroring a change has to use each namespace's own type
      // names.
      VsanApi_650.PerformVsanUpgradePreflightAsyncCheck_TaskRequestType requestParams650 = new VsanApi_650.PerformVsanUpgradePreflightAsyncCheck_TaskRequestType();
      requestParams650._this = (VsanApi_650.ManagedObjectReference) ToBindingType(MoRef);
      requestParams650.cluster = (VsanApi_650.ManagedObjectReference) ToBindingType(cluster);
      requestParams650.downgradeFormat = downgradeFormat?? default(bool);
      requestParams650.downgradeFormatSpecified = downgradeFormat != null;
      requestParams650.spec = (VsanApi_650.VsanDiskFormatConversionSpec) ToBindingType(spec);
      var response650 = ((VsanApi_650.VsanhealthPortType) ServiceProxy).PerformVsanUpgradePreflightAsyncCheck_Task( new VsanApi_650.PerformVsanUpgradePreflightAsyncCheck_TaskRequest(requestParams650));
      VsanApi_650.ManagedObjectReference result650 = response650.PerformVsanUpgradePreflightAsyncCheck_TaskResponse.returnval;
      return (EvteTo.Vim.ManagedObjectReference) ToViewType(result650);
   }
   
   /**
    * Prepare for the VSAN upgrade, including Disk Format Version conversion checks.
    *
    * @param cluster The cluster whose upgrade status is to be built.
    * Only standard cluster is supported.
    * @return the disk format conversion check result.
    */

   public VsanDiskFormatConversionCheckResult PerformVsanUpgradePreflightCheckEx(EvteTo.Vim.ManagedObjectReference cluster) {
      // Calls the full overload with downgradeFormat and spec both null, so
      // downgradeFormatSpecified is sent false and ToBindingType receives a null spec.
      return PerformVsanUpgradePreflightCheckEx(cluster, null, null);
   }

   /// <summary>
   /// Runs the same checks as the task variant but waits on the call and converts the returned
   /// VsanDiskFormatConversionCheckResult straight to the view type.
   /// </summary>
   public VsanDiskFormatConversionCheckResult PerformVsanUpgradePreflightCheckEx(EvteTo.Vim.ManagedObjectReference cluster, bool? downgradeFormat, VsanDiskFormatConversionSpec spec) {
      if (IsVsanNamespace) {
         VsanApi.PerformVsanUpgradePreflightCheckExRequestType requestParams =
            new VsanApi.PerformVsanUpgradePreflightCheckExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
         requestParams.downgradeFormat = downgradeFormat?? default(bool);
         requestParams.downgradeFormatSpecified = downgradeFormat != null;
         requestParams.spec = (VsanApi.VsanDiskFormatConversionSpec) ToBindingType(spec);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).PerformVsanUpgradePreflightCheckEx( new VsanApi.PerformVsanUpgradePreflightCheckExRequest(requestParams));
         VsanApi.VsanDiskFormatConversionCheckResult result = response.PerformVsanUpgradePreflightCheckExResponse.returnval;
         return (VsanDiskFormatConversionCheckResult) ToViewType(result);
      }

      VsanApi_650.PerformVsanUpgradePreflightCheckExRequestType requestParams650 = new VsanApi_650.PerformVsanUpgradePreflightCheckExRequestType();
      requestParams650._this = (VsanApi_650.ManagedObjectReference) ToBindingType(MoRef);
      requestParams650.cluster = (VsanApi_650.ManagedObjectReference) ToBindingType(cluster);
      // As in the other methods, downgradeFormat = true sends true with the marker true, and null
      // sends false with the marker false.
      requestParams650.downgradeFormat = downgradeFormat?? default(bool);
      requestParams650.downgradeFormatSpecified = downgradeFormat != null;
      requestParams650.spec = (VsanApi_650.VsanDiskFormatConversionSpec) ToBindingType(spec);
      var response650 = ((VsanApi_650.VsanhealthPortType) ServiceProxy).PerformVsanUpgradePreflightCheckEx( new VsanApi_650.PerformVsanUpgradePreflightCheckExRequest(requestParams650));
      VsanApi_650.VsanDiskFormatConversionCheckResult result650 = response650.PerformVsanUpgradePreflightCheckExResponse.returnval;
      return (VsanDiskFormatConversionCheckResult) ToViewType(result650);
   }
   /**
    * Retrieve one supported format version of the cluster, which will be used to upgrade
    * the VSAN file system.
    *
    * @param cluster The cluster whose upgrade status is to be built.
    * Only standard cluster is supported.
    * @return the Cluster's supported VSAN format version.
    */
   public int RetrieveSupportedVsanFormatVersion(EvteTo.Vim.ManagedObjectReference cluster) {
      // Only the cluster and MoRef are converted here; the request has no optional fields, so
      // there are no Specified markers.
      if (IsVsanNamespace) {
         VsanApi.RetrieveSupportedVsanFormatVersionRequestType requestParams = 
            new VsanApi.RetrieveSupportedVsanFormatVersionRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).RetrieveSupportedVsanFormatVersion(
            new VsanApi.RetrieveSupportedVsanFormatVersionRequest( 
                          requestParams ));
         // The reply is a primitive int, so it is returned as it is without ToViewType.
         int result = response.RetrieveSupportedVsanFormatVersionResponse.returnval;
         return result;
      }
      VsanApi_650.RetrieveSupportedVsanFormatVersionRequestType requestParams650 =
         new VsanApi_650.RetrieveSupportedVsanFormatVersionRequestType();
      requestParams650._this = (VsanApi_650.ManagedObjectReference) ToBindingType(MoRef);
      requestParams650.cluster = (VsanApi_650.ManagedObjectReference) ToBindingType(cluster);
      var response650 = ((VsanApi_650.VsanhealthPortType) ServiceProxy).RetrieveSupportedVsanFormatVersion(
         new VsanApi_650.RetrieveSupportedVsanFormatVersionRequest( 
                       requestParams650 ));
      // The fallback returns the VsanApi_650 int the same way, so both branches give the caller
      // the same type.
      int result650 = response650.RetrieveSupportedVsanFormatVersionResponse.returnval;
      return result650;
   }
   /// <summary>
   /// Reads the cluster's upgrade status through the same two-branch pattern, converting whichever
   /// namespace's result to the one view type.
   /// </summary>
   public VsanUpgradeStatusEx VsanQueryUpgradeStatusEx(EvteTo.Vim.ManagedObjectReference cluster) {
      if (IsVsanNamespace) {
         VsanApi.VsanQueryUpgradeStatusExRequestType requestParams = 
            new VsanApi.VsanQueryUpgradeStatusExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanQueryUpgradeStatusEx(
         new VsanApi.VsanQueryUpgradeStatusExRequest( requestParams ));
         VsanApi.VsanUpgradeStatusEx result = response.VsanQueryUpgradeStatusExResponse.returnval;
         return (VsanUpgradeStatusEx) ToViewType(result);
      }
      VsanApi_650.VsanQueryUpgradeStatusExRequestType requestParams650 = new VsanApi_650.VsanQueryUpgradeStatusExRequestType();
      requestParams650._this = (VsanApi_650.ManagedObjectReference) ToBindingType(MoRef);
      requestParams650.cluster = (VsanApi_650.ManagedObjectReference) ToBindingType(cluster);
      var response650 = ((VsanApi_650.VsanhealthPortType) ServiceProxy).VsanQueryUpgradeStatusEx(
                                   new VsanApi_650.VsanQueryUpgradeStatusExRequest( requestParams650 ));
      // The VsanApi_650 status is cast to VsanUpgradeStatusEx after ToViewType, which requires
      // that conversion to map this namespace's type as well.
      VsanApi_650.VsanUpgradeStatusEx result650 = response650.VsanQueryUpgradeStatusExResponse.returnval;
      return (VsanUpgradeStatusEx) ToViewType(result650);
   }
}
}
