/*
 * Wraps file-analytics calls on a vSAN health service endpoint, one public method per remote
 * operation, each bound to the server object held in MoRef. Every method takes the same path. It
 * first throws NotSupportedException when Client.ApiVersion equals one of seven listed version
 * strings. It then requires IsVsanNamespace. It builds a VsanApi request object, converts
 * arguments with ToBindingType, and calls through ServiceProxy cast to VsanhealthPortType. Where
 * the result is a structured type, it converts it back with ToViewType. Client, MoRef,
 * ServiceProxy and IsVsanNamespace come from the VsanView base, so a view is only usable after the
 * base constructor has stored the client and reference.
 */
namespace EvteTo.Vsan.Views
{

   /**
   * A class representing registered <code>VsanVcFileAnalyticsSystem</code> managed managed object type on the server.
   * Please refer to the VMODL reference for the list of APIs available on the 
   * <code>VsanVcFileAnalyticsSystem</code> type.
   */

   // Class for interacting with registered VsanVcFileAnalyticsSystem managed object on the server.
   public class VsanVcFileAnalyticsSystem : VsanView {

      // Constructor
      public VsanVcFileAnalyticsSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
       : base(vsanClient, moRef) {
      }

         // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public VsanFileAnalyticsFileShareDetails[] QueryVsanVcFileShareDetails(EvteTo.Vim.ManagedObjectReference cluster, VsanFileAnalyticsReportQuerySpec querySpec) {
            // The version checks run before any argument conversion or service call, so a rejected
            // version fails fast with no network traffic. The comparisons use C# string equality,
            // which is exact and ordinal: "7.0.2" is rejected, but "7.0.3" or "7.0.2 " passes on
            // to the namespace check.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
            // "6.6" is matched as written, so a value such as "6.6.0" is not caught here and falls
            // through to the IsVsanNamespace test.
            if (Client.ApiVersion == "6.6") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            // Passing every version check is not enough on its own; the call is only sent when
            // IsVsanNamespace is true, otherwise the final else throws.
            if (IsVsanNamespace) {
               // The generated request type carries the target object and arguments as fields; it
               // is wrapped in a request message object when the proxy is called.
               var requestBindingCast = new VsanApi.QueryVsanVcFileShareDetailsRequestType();
               // _this names the server-side object the operation runs on; it is this view's own
               // MoRef, converted from the EvteTo.Vim reference type into the VsanApi binding
               // type.
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               // The query spec goes through the same ToBindingType conversion as the references;
               // the explicit cast throws InvalidCastException if the converter returns an object
               // of another type.
               requestBindingCast.querySpec = (VsanApi.VsanFileAnalyticsReportQuerySpec)ToBindingType(querySpec);
               // ServiceProxy is cast to VsanhealthPortType for each call, so the proxy object
               // must implement that interface or the cast throws before the request is sent.
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryVsanVcFileShareDetails(new VsanApi.QueryVsanVcFileShareDetailsRequest(requestBindingCast));
               // For this array-returning operation the response property
               // QueryVsanVcFileShareDetailsResponse1 is the payload itself, not an object with a
               // returnval field, and it is converted straight to the view array type.
               var resultViewTypeCast = (VsanFileAnalyticsFileShareDetails[])ToViewType(result.QueryVsanVcFileShareDetailsResponse1);
               return resultViewTypeCast;
            }
            else {
               // The same MethodNotSupported message, formatted with the API version, is used when
               // the namespace check fails, so the message text alone does not show which check
               // rejected the call.
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public FileAnalyticsScanStatus GetScanStatus(EvteTo.Vim.ManagedObjectReference cluster) {
            // GetScanStatus rejects exactly the same seven version strings, in the same order, as
            // the other methods here.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
            // Only the target object and the cluster reference are sent; there is no query spec
            // for this operation.
            if (IsVsanNamespace) {
               var requestBindingCast = new VsanApi.GetScanStatusRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).GetScanStatus(new VsanApi.GetScanStatusRequest(requestBindingCast));
               // Unlike the array-returning methods, this response wraps its value in returnval,
               // which is unwrapped before ToViewType converts it to FileAnalyticsScanStatus.
               var resultViewTypeCast = (FileAnalyticsScanStatus)ToViewType(result.GetScanStatusResponse.returnval);
               return resultViewTypeCast;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public VsanFileAnalyticsRecentActivity[] QueryVsanVcFileShareRecentActivity(EvteTo.Vim.ManagedObjectReference cluster, VsanFileAnalyticsReportQuerySpec querySpec) {
            // Recent-activity queries use the same version gate as the share-details query.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.QueryVsanVcFileShareRecentActivityRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               // The same VsanFileAnalyticsReportQuerySpec type is used here as in the
               // share-details and reports queries, so one spec object can be passed to all three.
               requestBindingCast.querySpec = (VsanApi.VsanFileAnalyticsReportQuerySpec)ToBindingType(querySpec);
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryVsanVcFileShareRecentActivity(new VsanApi.QueryVsanVcFileShareRecentActivityRequest(requestBindingCast));
               // As with the share-details query, the Response1 property holds the array directly
               // and is cast to VsanFileAnalyticsRecentActivity[] after conversion.
               var resultViewTypeCast = (VsanFileAnalyticsRecentActivity[])ToViewType(result.QueryVsanVcFileShareRecentActivityResponse1);
               return resultViewTypeCast;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public VsanFileAnalyticsReport[] QueryVsanVcFileAnalyticsReports(EvteTo.Vim.ManagedObjectReference cluster, VsanFileAnalyticsReportQuerySpec querySpec) {
            // Report queries share the same version gate and namespace requirement as the other
            // methods.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.QueryVsanVcFileAnalyticsReportsRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               requestBindingCast.querySpec = (VsanApi.VsanFileAnalyticsReportQuerySpec)ToBindingType(querySpec);
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryVsanVcFileAnalyticsReports(new VsanApi.QueryVsanVcFileAnalyticsReportsRequest(requestBindingCast));
               // The reports array is taken from QueryVsanVcFileAnalyticsReportsResponse1 and
               // converted element types come back as VsanFileAnalyticsReport[].
               var resultViewTypeCast = (VsanFileAnalyticsReport[])ToViewType(result.QueryVsanVcFileAnalyticsReportsResponse1);
               return resultViewTypeCast;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public bool IsFileAnalyticsFeatureSupported(EvteTo.Vim.ManagedObjectReference cluster) {
            // Even this feature-support query throws for the listed versions rather than returning
            // false, so callers must handle NotSupportedException as well as a false result.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.IsFileAnalyticsFeatureSupportedRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).IsFileAnalyticsFeatureSupported(new VsanApi.IsFileAnalyticsFeatureSupportedRequest(requestBindingCast));
               // A bool needs no type mapping, so returnval is returned directly without going
               // through ToViewType.
               return result.IsFileAnalyticsFeatureSupportedResponse.returnval;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public VsanFileShareSnapshotQueryResult VsanClusterFAQueryFileAnalyticsSnapshots(VsanFileShareSnapshotQuerySpec querySpec, EvteTo.Vim.ManagedObjectReference cluster) {
            // This method takes querySpec before cluster, the reverse of the other query methods,
            // but the request fields are set by name, so the order of assignment does not matter.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.VsanClusterFAQueryFileAnalyticsSnapshotsRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               // The snapshot spec is cast to VsanFileShareSnapshotQuerySpec, a different binding
               // type from the report query spec used by the other query methods.
               requestBindingCast.querySpec = (VsanApi.VsanFileShareSnapshotQuerySpec)ToBindingType(querySpec);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanClusterFAQueryFileAnalyticsSnapshots(new VsanApi.VsanClusterFAQueryFileAnalyticsSnapshotsRequest(requestBindingCast));
               // The snapshot result arrives as a single object in returnval, not an array, and is
               // converted to VsanFileShareSnapshotQueryResult.
               var resultViewTypeCast = (VsanFileShareSnapshotQueryResult)ToViewType(result.VsanClusterFAQueryFileAnalyticsSnapshotsResponse.returnval);
               return resultViewTypeCast;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public string RunVcTestMethod(string methodName, string methodParms) {
            // RunVcTestMethod is gated by the same seven version strings as the typed operations.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.RunVcTestMethodRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               // Both string arguments are assigned as-is with no ToBindingType step, since
               // strings need no conversion between view and binding types.
               requestBindingCast.methodName = methodName;
               // No cluster reference is sent for this operation; only the target object and the
               // two strings go into the request.
               requestBindingCast.methodParms = methodParms;
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).RunVcTestMethod(new VsanApi.RunVcTestMethodRequest(requestBindingCast));
               // The string in returnval is returned unchanged, with no ToViewType conversion.
               return result.RunVcTestMethodResponse.returnval;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

      // Wrapper method that invokes appropriate VMODL method / or Serializes and Deserializes the args and result appropriately.
          public EvteTo.Vim.ManagedObjectReference ScanCluster(EvteTo.Vim.ManagedObjectReference cluster) {
            // ScanCluster uses the same version gate, and a rejected version throws before any
            // scan request reaches the server.
            if (Client.ApiVersion == "7.0.2") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            if (Client.ApiVersion == "7.0.1") {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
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
               var requestBindingCast = new VsanApi.ScanClusterRequestType();
               requestBindingCast._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
               requestBindingCast.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
               // The server answers with an object reference rather than a data object, which is
               // why the result below goes through ToViewType into the EvteTo.Vim reference type.
               var result = ((VsanApi.VsanhealthPortType)ServiceProxy).ScanCluster(new VsanApi.ScanClusterRequest(requestBindingCast));
               // The reference from the server is converted back to the EvteTo.Vim reference type
               // this method declares.
               var resultViewTypeCast = (EvteTo.Vim.ManagedObjectReference)ToViewType(result.ScanClusterResponse.returnval);
               // The caller receives only the reference returned by the server; any further detail
               // has to be fetched through other calls.
               return resultViewTypeCast;
            }
            else {
               throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
          }

   }
}
