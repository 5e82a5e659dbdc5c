/*
 * Gives typed access to the performance-service operations of one managed object. Each public
 * method turns its view-layer arguments into binding objects with ToBindingType and builds a
 * request whose _this is the instance's own MoRef. It sends the request through ServiceProxy, cast
 * to a health port type, and turns the reply back into view types with ToViewType. IsVsanNamespace
 * picks between the VsanApi bindings and the VsanApi_650 bindings; where a method has no
 * VsanApi_650 path, the false case throws NotSupportedException. Several methods first compare
 * Client.ApiVersion with fixed version strings and throw before converting or sending anything.
 * The class keeps no state between calls, so the methods can be called in any order.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   /// <summary>
   /// Each instance is bound to one managed object through its constructor. Every request built
   /// below sets _this from this.MoRef, so all calls through one instance go to the same
   /// server-side object, while the cluster arguments can differ from call to call.
   /// </summary>
   public class VsanPerformanceManager : VsanView
   {
      /// <summary>
      /// Keeps nothing of its own. The client and reference go to VsanView, and every method later
      /// reads Client, MoRef, ServiceProxy and IsVsanNamespace from there.
      /// </summary>
      public VsanPerformanceManager(VsanClient vsanClient, ManagedObjectReference moRef) :
         base(vsanClient, moRef)
      {
      }

      /// <summary>
      /// Returns top-entity metrics for a cluster. The call is made only when the version check
      /// passes and IsVsanNamespace is true; in every other case it throws NotSupportedException,
      /// so there is no VsanApi_650 fallback.
      /// </summary>
      public VsanPerfEntityMetricCSV[] QueryVsanPerfTopEntities(
         ManagedObjectReference cluster,
         VsanPerfTopQuerySpec querySpec)
      {
         // The comparisons are exact string equality, so only these six values are rejected.
         // Trace: ApiVersion "6.7.0" matches the fourth test and throws, while a value outside the
         // list, such as "8.0.0", passes every test and reaches the IsVsanNamespace check. All
         // branches build the message from the same resource format, filled with the current
         // version.
         if (Client.ApiVersion == "7.0.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            // The request type holds the three SOAP parameters. Each one is converted separately,
            // because the binding layer cannot take the view-layer objects directly.
            VsanApi.QueryVsanPerfTopEntitiesRequestType requestParams =
               new VsanApi.QueryVsanPerfTopEntitiesRequestType();
            // The result of ToBindingType is cast to the VsanApi reference type. If the converted
            // object has any other runtime type, the cast throws InvalidCastException before
            // anything is sent.
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The query spec goes through the same converter as the references, and the cast names
            // which binding class the result must be.
            requestParams.querySpec = (VsanApi.VsanPerfTopQuerySpec)ToBindingType(
               querySpec);

            // The request type is wrapped in the request message, and the array is read from the
            // Response1 member of the reply. No network call happens before this statement, so a
            // failed conversion above leaves nothing sent.
            VsanApi.VsanPerfEntityMetricCSV[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .QueryVsanPerfTopEntities(
                     new VsanApi.QueryVsanPerfTopEntitiesRequest(requestParams))
                  .QueryVsanPerfTopEntitiesResponse1;

            // The VsanApi array is converted back into the view-layer array type that callers of
            // this class use.
            return (VsanPerfEntityMetricCSV[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Returns hotspot entity metrics for a cluster. It follows the same path as
      /// QueryVsanPerfTopEntities but rejects a longer list of versions. It also has no VsanApi_650
      /// branch, so it throws when IsVsanNamespace is false.
      /// </summary>
      public VsanPerfHotspotEntitiesMetrics[] QueryVsanPerfHotspotEntities(
         ManagedObjectReference cluster,
         VsanPerfHotspotQuerySpec querySpec)
      {
         // Nine exact values are rejected here. For example, "8.0.1" and "6.6" throw at once,
         // while any string not listed, such as "8.0.2", goes on to the IsVsanNamespace test.
         if (Client.ApiVersion == "8.0.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "8.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.2")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            // The request uses the hotspot request type; its querySpec field takes a
            // VsanPerfHotspotQuerySpec binding, not the top-entity spec.
            VsanApi.QueryVsanPerfHotspotEntitiesRequestType requestParams =
               new VsanApi.QueryVsanPerfHotspotEntitiesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            requestParams.querySpec = (VsanApi.VsanPerfHotspotQuerySpec)ToBindingType(
               querySpec);

            // The hotspot operation replies with an array read from Response1, which is then
            // converted back to view types.
            VsanApi.VsanPerfHotspotEntitiesMetrics[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .QueryVsanPerfHotspotEntities(
                     new VsanApi.QueryVsanPerfHotspotEntitiesRequest(requestParams))
                  .QueryVsanPerfHotspotEntitiesResponse1;

            return (VsanPerfHotspotEntitiesMetrics[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Runs a performance diagnosis and returns its results in the same call. Its parameter order
      /// is query first, then cluster, the reverse of the top-entity and hotspot methods, which
      /// matters when calls are moved between them. No version is checked here; only
      /// IsVsanNamespace decides whether the call is made.
      /// </summary>
      public VsanPerfDiagnosticResult[] VsanPerfDiagnose(
         VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
         ManagedObjectReference cluster)
      {
         // When IsVsanNamespace is false the method throws, because there is no VsanApi_650 form
         // of this operation.
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfDiagnoseRequestType requestParams =
               new VsanApi.VsanPerfDiagnoseRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            // The diagnose query spec is converted like the other arguments, and its cast pins it
            // to the VsanApi binding class.
            requestParams.perfDiagnoseQuery =
               (VsanApi.VsanPerfDiagnoseQuerySpec)ToBindingType(
                  perfDiagnoseQuery);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The results are read from the Response1 array member of the reply.
            VsanApi.VsanPerfDiagnosticResult[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfDiagnose(
                     new VsanApi.VsanPerfDiagnoseRequest(requestParams))
                  .VsanPerfDiagnoseResponse1;

            return (VsanPerfDiagnosticResult[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Starts the same diagnosis as VsanPerfDiagnose but returns a managed-object reference to a
      /// task instead of the results. Versions "6.6.1" and "6.6" are rejected before the namespace
      /// test.
      /// </summary>
      public ManagedObjectReference VsanPerfDiagnoseTask(
         VsanPerfDiagnoseQuerySpec perfDiagnoseQuery,
         ManagedObjectReference cluster)
      {
         // Only these two exact strings throw here. Any other version, for example "6.7.0", falls
         // through to the IsVsanNamespace check.
         if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfDiagnoseTaskRequestType requestParams =
               new VsanApi.VsanPerfDiagnoseTaskRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.perfDiagnoseQuery =
               (VsanApi.VsanPerfDiagnoseQuerySpec)ToBindingType(
                perfDiagnoseQuery);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // A single reference comes back, so it is read from the Response member's returnval
            // rather than from an array member as in the list-returning methods.
            VsanApi.ManagedObjectReference result =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfDiagnoseTask(
                     new VsanApi.VsanPerfDiagnoseTaskRequest(requestParams))
                  .VsanPerfDiagnoseTaskResponse.returnval;

            // The binding reference is converted back to the view-layer ManagedObjectReference
            // that callers pass to later methods.
            return (ManagedObjectReference)ToViewType(result);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Fetches diagnosis results for the given task reference. That reference has the same type
      /// that VsanPerfDiagnoseTask returns, and it is sent together with the cluster. It rejects
      /// the same two versions as VsanPerfDiagnoseTask and has no VsanApi_650 path.
      /// </summary>
      public VsanPerfDiagnosticResult[] GetVsanPerfDiagnosisResult(
         ManagedObjectReference task,
         ManagedObjectReference cluster)
      {
         // Exact matches only: "6.6" throws here, while "6.6.2" would not match and would go on to
         // the namespace test.
         if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            VsanApi.GetVsanPerfDiagnosisResultRequestType requestParams =
               new VsanApi.GetVsanPerfDiagnosisResultRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            // The task reference goes through the same conversion and cast as _this and cluster; a
            // reference of another binding type fails at the cast.
            requestParams.task = (VsanApi.ManagedObjectReference)ToBindingType(
               task);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The reply carries the results as an array in Response1, and the conversion below
            // maps it back to VsanPerfDiagnosticResult view objects.
            VsanApi.VsanPerfDiagnosticResult[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .GetVsanPerfDiagnosisResult(
                     new VsanApi.GetVsanPerfDiagnosisResultRequest(requestParams))
                  .GetVsanPerfDiagnosisResultResponse1;

            return (VsanPerfDiagnosticResult[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Queries performance data for several specs in one call. It has no version check: when
      /// IsVsanNamespace is true it uses the VsanApi bindings, and otherwise it always takes the
      /// VsanApi_650 path, so this method never throws NotSupportedException itself.
      /// </summary>
      public VsanPerfEntityMetricCSV[] VsanPerfQueryPerf(
         VsanPerfQuerySpec[] querySpecs,
         ManagedObjectReference cluster)
      {
         // IsVsanNamespace decides which binding family is used for the request, the proxy cast
         // and the reply.
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfQueryPerfRequestType requestParams =
               new VsanApi.VsanPerfQueryPerfRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            // The whole array is handed to ToBindingType in one call, and the result is cast to
            // the binding array type rather than being converted element by element here.
            requestParams.querySpecs =
               (VsanApi.VsanPerfQuerySpec[])ToBindingType(
                  querySpecs);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            VsanApi.VsanPerfEntityMetricCSV[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryPerf(
                     new VsanApi.VsanPerfQueryPerfRequest(requestParams))
                  .VsanPerfQueryPerfResponse1;

            return (VsanPerfEntityMetricCSV[])ToViewType(returnvalList);
         }
         else
         {
            // In this branch the same view arguments are converted to VsanApi_650 types. If the
            // binding objects were built for VsanApi instead, the casts here would throw
            // InvalidCastException.
            VsanApi_650.VsanPerfQueryPerfRequestType requestParams =
               new VsanApi_650.VsanPerfQueryPerfRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.querySpecs =
               (VsanApi_650.VsanPerfQuerySpec[])ToBindingType(querySpecs);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            // ServiceProxy is cast to the VsanApi_650 port type here. The two branches need the
            // proxy to be of the family that matches IsVsanNamespace.
            VsanApi_650.VsanPerfEntityMetricCSV[] returnvalList =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryPerf(
                     new VsanApi_650.VsanPerfQueryPerfRequest(requestParams))
                  .VsanPerfQueryPerfResponse1;

            // Both branches return the same view type, so callers cannot tell which binding family
            // was used.
            return (VsanPerfEntityMetricCSV[])ToViewType(returnvalList);
         }
      }

      /// <summary>
      /// Returns per-node performance information for a cluster. It has the same two-branch shape
      /// as VsanPerfQueryPerf and no version check.
      /// </summary>
      public VsanPerfNodeInformation[] VsanPerfQueryNodeInformation(
         ManagedObjectReference cluster)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfQueryNodeInformationRequestType requestParams =
               new VsanApi.VsanPerfQueryNodeInformationRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            VsanApi.VsanPerfNodeInformation[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryNodeInformation(
                     new VsanApi.VsanPerfQueryNodeInformationRequest(requestParams))
                  .VsanPerfQueryNodeInformationResponse1;

            return (VsanPerfNodeInformation[])ToViewType(returnvalList);
         }
         else
         {
            // The VsanApi_650 request carries only _this and cluster, the same fields as the
            // VsanApi request.
            VsanApi_650.VsanPerfQueryNodeInformationRequestType requestParams =
               new VsanApi_650.VsanPerfQueryNodeInformationRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            // The VsanApi_650 reply array is read from Response1 and converted back to the shared
            // view type below.
            VsanApi_650.VsanPerfNodeInformation[] returnvalList =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryNodeInformation(
                     new VsanApi_650.VsanPerfQueryNodeInformationRequest(requestParams))
                  .VsanPerfQueryNodeInformationResponse1;

            return (VsanPerfNodeInformation[])ToViewType(returnvalList);
         }
      }

      /// <summary>
      /// Creates the stats object for a cluster with the given profile and returns the string the
      /// server sends back. That string is returned as it is, with no ToViewType step, in both
      /// branches.
      /// </summary>
      public string VsanPerfCreateStatsObject(
         ManagedObjectReference cluster,
         VirtualMachineProfileSpec profile)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfCreateStatsObjectRequestType requestParams =
               new VsanApi.VsanPerfCreateStatsObjectRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The profile spec is converted into the VsanApi profile binding; in the other branch
            // it becomes the VsanApi_650 type.
            requestParams.profile = (VsanApi.VirtualMachineProfileSpec)ToBindingType(
               profile);

            // The string is taken straight from the returnval of the Response member, because a
            // plain string needs no conversion to a view type.
            return ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfCreateStatsObject(
                  new VsanApi.VsanPerfCreateStatsObjectRequest(requestParams))
               .VsanPerfCreateStatsObjectResponse.returnval;
         }
         else
         {
            VsanApi_650.VsanPerfCreateStatsObjectRequestType requestParams =
               new VsanApi_650.VsanPerfCreateStatsObjectRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestParams.profile =
               (VsanApi_650.VirtualMachineProfileSpec)ToBindingType(profile);

            // This path mirrors the VsanApi branch with VsanApi_650 request and port types; the
            // return value is again the raw string.
            return ((VsanApi_650.VsanhealthPortType)ServiceProxy)
               .VsanPerfCreateStatsObject(
                  new VsanApi_650.VsanPerfCreateStatsObjectRequest(requestParams))
               .VsanPerfCreateStatsObjectResponse.returnval;
         }
      }

      /// <summary>
      /// Task form of VsanPerfCreateStatsObject. It takes the same arguments but returns a task
      /// reference, converted to the view type in both branches.
      /// </summary>
      public ManagedObjectReference VsanPerfCreateStatsObjectTask(
         ManagedObjectReference cluster,
         VirtualMachineProfileSpec profile)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfCreateStatsObjectTaskRequestType requestParams =
               new VsanApi.VsanPerfCreateStatsObjectTaskRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            requestParams.profile =
               (VsanApi.VirtualMachineProfileSpec)ToBindingType(profile);

            // The reference is read from the Response member's returnval and still needs
            // ToViewType before it is returned.
            VsanApi.ManagedObjectReference returnval =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfCreateStatsObjectTask(
                     new VsanApi.VsanPerfCreateStatsObjectTaskRequest(requestParams))
                  .VsanPerfCreateStatsObjectTaskResponse.returnval;

            return (ManagedObjectReference)ToViewType(returnval);
         }
         else
         {
            VsanApi_650.VsanPerfCreateStatsObjectTaskRequestType requestParams =
               new VsanApi_650.VsanPerfCreateStatsObjectTaskRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestParams.profile =
               (VsanApi_650.VirtualMachineProfileSpec)ToBindingType(profile);

            // The VsanApi_650 reference is converted by the same ToViewType call, so both branches
            // hand back the same view-layer reference type.
            VsanApi_650.ManagedObjectReference returnval =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfCreateStatsObjectTask(
                     new VsanApi_650.VsanPerfCreateStatsObjectTaskRequest(requestParams))
                  .VsanPerfCreateStatsObjectTaskResponse.returnval;

            return (ManagedObjectReference)ToViewType(returnval);
         }
      }

      /// <summary>
      /// Deletes the stats object of a cluster and returns the server's boolean. No conversion is
      /// needed because the bool returnval is passed straight through.
      /// </summary>
      public bool VsanPerfDeleteStatsObject(ManagedObjectReference cluster)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfDeleteStatsObjectRequestType requestParams =
               new VsanApi.VsanPerfDeleteStatsObjectRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The boolean result is returned directly from the Response member.
            return ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfDeleteStatsObject(
                  new VsanApi.VsanPerfDeleteStatsObjectRequest(requestParams))
               .VsanPerfDeleteStatsObjectResponse.returnval;
         }
         else
         {
            // The VsanApi_650 request needs only _this and cluster, the same as in the VsanApi
            // branch.
            VsanApi_650.VsanPerfDeleteStatsObjectRequestType requestParams =
               new VsanApi_650.VsanPerfDeleteStatsObjectRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            return ((VsanApi_650.VsanhealthPortType)ServiceProxy)
               .VsanPerfDeleteStatsObject(
                  new VsanApi_650.VsanPerfDeleteStatsObjectRequest(requestParams))
               .VsanPerfDeleteStatsObjectResponse.returnval;
         }
      }

      /// <summary>
      /// Task form of VsanPerfDeleteStatsObject. It returns a task reference instead of a boolean,
      /// in both binding families.
      /// </summary>
      public ManagedObjectReference VsanPerfDeleteStatsObjectTask(
         ManagedObjectReference cluster)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfDeleteStatsObjectTaskRequestType requestParams =
               new VsanApi.VsanPerfDeleteStatsObjectTaskRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The single reference is read from returnval and converted back to the view type
            // below.
            VsanApi.ManagedObjectReference returnval =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfDeleteStatsObjectTask(
                     new VsanApi.VsanPerfDeleteStatsObjectTaskRequest(requestParams))
                  .VsanPerfDeleteStatsObjectTaskResponse.returnval;

            return (ManagedObjectReference)ToViewType(returnval);
         }
         else
         {
            VsanApi_650.VsanPerfDeleteStatsObjectTaskRequestType requestParams =
               new VsanApi_650.VsanPerfDeleteStatsObjectTaskRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            // This branch mirrors the VsanApi one with VsanApi_650 types; the conversion after it
            // gives the same reference type.
            VsanApi_650.ManagedObjectReference returnval =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfDeleteStatsObjectTask(
                     new VsanApi_650.VsanPerfDeleteStatsObjectTaskRequest(requestParams))
                  .VsanPerfDeleteStatsObjectTaskResponse.returnval;

            return (ManagedObjectReference)ToViewType(returnval);
         }
      }

      /// <summary>
      /// Sets the profile of a cluster's stats object and returns the server's boolean. It takes
      /// both branches, with no version check.
      /// </summary>
      public bool VsanPerfSetStatsObjectPolicy(
         ManagedObjectReference cluster,
         VirtualMachineProfileSpec profile)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfSetStatsObjectPolicyRequestType requestParams =
               new VsanApi.VsanPerfSetStatsObjectPolicyRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            requestParams.profile = (VsanApi.VirtualMachineProfileSpec)ToBindingType(
               profile);

            // The bool comes straight from returnval; nothing is converted on the way back.
            return ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfSetStatsObjectPolicy(
                  new VsanApi.VsanPerfSetStatsObjectPolicyRequest(requestParams))
               .VsanPerfSetStatsObjectPolicyResponse.returnval;
         }
         else
         {
            VsanApi_650.VsanPerfSetStatsObjectPolicyRequestType requestParams =
               new VsanApi_650.VsanPerfSetStatsObjectPolicyRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            // The profile is converted to the VsanApi_650 profile binding; a VsanApi profile
            // object would fail this cast.
            requestParams.profile =
               (VsanApi_650.VirtualMachineProfileSpec)ToBindingType(profile);

            return ((VsanApi_650.VsanhealthPortType)ServiceProxy)
               .VsanPerfSetStatsObjectPolicy(
                  new VsanApi_650.VsanPerfSetStatsObjectPolicyRequest(requestParams))
               .VsanPerfSetStatsObjectPolicyResponse.returnval;
         }
      }

      /// <summary>
      /// Returns information about a cluster's stats object as a single object rather than an
      /// array, through either binding family.
      /// </summary>
      public VsanObjectInformation VsanPerfQueryStatsObjectInformation(
         ManagedObjectReference cluster)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfQueryStatsObjectInformationRequestType requestParams =
               new VsanApi.VsanPerfQueryStatsObjectInformationRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The single object is read from the Response member's returnval, not from a Response1
            // array member.
            VsanApi.VsanObjectInformation returnval =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryStatsObjectInformation(
                     new VsanApi.VsanPerfQueryStatsObjectInformationRequest(requestParams))
                  .VsanPerfQueryStatsObjectInformationResponse.returnval;

            return (VsanObjectInformation)ToViewType(returnval);
         }
         else
         {
            VsanApi_650.VsanPerfQueryStatsObjectInformationRequestType requestParams =
               new VsanApi_650.VsanPerfQueryStatsObjectInformationRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestParams.cluster =
               (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

            // The VsanApi_650 reply is read the same way, and ToViewType below maps it to the
            // shared view type.
            VsanApi_650.VsanObjectInformation returnval =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryStatsObjectInformation(
                     new VsanApi_650.VsanPerfQueryStatsObjectInformationRequest(requestParams))
                  .VsanPerfQueryStatsObjectInformationResponse.returnval; 

            return (VsanObjectInformation)ToViewType(returnval);
         }
      }

      /// <summary>
      /// This method reads neither IsVsanNamespace nor Client.ApiVersion. It always builds the
      /// VsanApi request and casts ServiceProxy to VsanApi.VsanhealthPortType, so that cast throws
      /// InvalidCastException when the proxy is of another type.
      /// </summary>
      public VsanClusterHealthGroup[] VsanPerfQueryClusterHealth(
         ManagedObjectReference cluster)
      {
         VsanApi.VsanPerfQueryClusterHealthRequestType requestParams =
            new VsanApi.VsanPerfQueryClusterHealthRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
            this.MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
            cluster);

         // The health groups come back as an array in Response1 and are converted to view types on
         // return.
         VsanApi.VsanClusterHealthGroup[] returnvalList =
            ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfQueryClusterHealth(
                  new VsanApi.VsanPerfQueryClusterHealthRequest(requestParams))
               .VsanPerfQueryClusterHealthResponse1;

         return (VsanClusterHealthGroup[])ToViewType(returnvalList);
      }

      /// <summary>
      /// Returns the time ranges stored for a cluster, filtered by the query spec. It is available
      /// only when IsVsanNamespace is true and throws NotSupportedException otherwise.
      /// </summary>
      public VsanPerfTimeRange[] VsanPerfQueryTimeRanges(
         ManagedObjectReference cluster,
         VsanPerfTimeRangeQuerySpec querySpec)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfQueryTimeRangesRequestType requestParams =
               new VsanApi.VsanPerfQueryTimeRangesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The time-range query spec is converted into its VsanApi binding before it is placed
            // in the request.
            requestParams.querySpec = (VsanApi.VsanPerfTimeRangeQuerySpec)ToBindingType(
               querySpec);

            // The array from Response1 is converted back into VsanPerfTimeRange view objects.
            VsanApi.VsanPerfTimeRange[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfQueryTimeRanges(
                     new VsanApi.VsanPerfQueryTimeRangesRequest(requestParams))
                  .VsanPerfQueryTimeRangesResponse1;

            return (VsanPerfTimeRange[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Saves the given time ranges for a cluster. The method returns nothing, and the reply of
      /// the call is not read, so only an exception from the proxy tells the caller that the save
      /// failed.
      /// </summary>
      public void VsanPerfSaveTimeRanges(
         ManagedObjectReference cluster,
         VsanPerfTimeRange[] timeRanges)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfSaveTimeRangesRequestType requestParams =
               new VsanApi.VsanPerfSaveTimeRangesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The view array is converted as a whole and cast to the VsanApi time-range array
            // type.
            requestParams.timeRanges = (VsanApi.VsanPerfTimeRange[])ToBindingType(
               timeRanges);

            ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfSaveTimeRanges(
                  new VsanApi.VsanPerfSaveTimeRangesRequest(requestParams));
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Deletes one stored time range, named by name, from a cluster. It works only when
      /// IsVsanNamespace is true.
      /// </summary>
      public void VsanPerfDeleteTimeRange(
         ManagedObjectReference cluster,
         string name)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfDeleteTimeRangeRequestType requestParams =
               new VsanApi.VsanPerfDeleteTimeRangeRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The name is a plain string, so it is assigned without ToBindingType, and its value
            // is sent exactly as given.
            requestParams.name = name;

            ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfDeleteTimeRange(
                  new VsanApi.VsanPerfDeleteTimeRangeRequest(requestParams));
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sets the verbose mode of a cluster's performance service from the given flag. The reply is
      /// not read, and the method throws when IsVsanNamespace is false.
      /// </summary>
      public void VsanPerfToggleVerboseMode(
         ManagedObjectReference cluster,
         bool verboseMode)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfToggleVerboseModeRequestType requestParams =
               new VsanApi.VsanPerfToggleVerboseModeRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            // The bool needs no binding conversion and goes straight into the request.
            requestParams.verboseMode = verboseMode;

            ((VsanApi.VsanhealthPortType)ServiceProxy)
               .VsanPerfToggleVerboseMode(
                  new VsanApi.VsanPerfToggleVerboseModeRequest(requestParams));
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Returns the entity types supported for a cluster. It takes both branches; in the
      /// VsanApi_650 branch the cluster argument is not sent at all.
      /// </summary>
      public VsanPerfEntityType[] VsanPerfGetSupportedEntityTypes(
         ManagedObjectReference cluster)
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfGetSupportedEntityTypesRequestType requestParams =
               new VsanApi.VsanPerfGetSupportedEntityTypesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            // Only the VsanApi request has a cluster field, so the converted cluster is set in
            // this branch alone.
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            VsanApi.VsanPerfEntityType[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfGetSupportedEntityTypes(
                     new VsanApi.VsanPerfGetSupportedEntityTypesRequest(requestParams))
                  .VsanPerfGetSupportedEntityTypesResponse1;

            return (VsanPerfEntityType[])ToViewType(returnvalList);
         }
         else
         {
            // This request sets _this only. Whatever cluster the caller passed, including null,
            // does not reach the server in this branch.
            VsanApi_650.VsanPerfGetSupportedEntityTypesRequestType requestParams =
               new VsanApi_650.VsanPerfGetSupportedEntityTypesRequestType();
            requestParams._this =
               (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);

            // The reply array is read from Response1 and converted to the same view type as in the
            // VsanApi branch.
            VsanApi_650.VsanPerfEntityType[] returnvalList =
               ((VsanApi_650.VsanhealthPortType)ServiceProxy)
                  .VsanPerfGetSupportedEntityTypes(
                     new VsanApi_650.VsanPerfGetSupportedEntityTypesRequest(requestParams))
                  .VsanPerfGetSupportedEntityTypesResponse1;

            return (VsanPerfEntityType[])ToViewType(returnvalList);
         }
      }

      /// <summary>
      /// Returns the hotspot entity types for a cluster. This method rejects the longest list of
      /// versions and has no VsanApi_650 path.
      /// </summary>
      public VsanPerfHotspotEntityType[] VsanPerfGetSupportedHotspotEntityTypes(
         ManagedObjectReference cluster)
      {
         // Twelve exact values are rejected. Trace: "9.0.0" throws at the first test and "7.0.2"
         // at the sixth, while a string not in the list reaches the IsVsanNamespace check and, if
         // that is true, the call.
         if (Client.ApiVersion == "9.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "8.0.3")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "8.0.2")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "8.0.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "8.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.2")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "7.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfGetSupportedHotspotEntityTypesRequestType requestParams =
               new VsanApi.VsanPerfGetSupportedHotspotEntityTypesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);

            // The hotspot type array comes from Response1 and is converted back to view objects
            // below.
            VsanApi.VsanPerfHotspotEntityType[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfGetSupportedHotspotEntityTypes(
                     new VsanApi.VsanPerfGetSupportedHotspotEntityTypesRequest(requestParams))
                  .VsanPerfGetSupportedHotspotEntityTypesResponse1;

            return (VsanPerfHotspotEntityType[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Lists the diagnostic exceptions the service supports. It takes no cluster, so the request
      /// carries only _this. It runs only when IsVsanNamespace is true.
      /// </summary>
      public VsanPerfDiagnosticException[] VsanPerfGetSupportedDiagnosticExceptions()
      {
         if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfGetSupportedDiagnosticExceptionsRequestType requestParams =
               new VsanApi.VsanPerfGetSupportedDiagnosticExceptionsRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);

            // The array read from Response1 is mapped to VsanPerfDiagnosticException view objects
            // on return.
            VsanApi.VsanPerfDiagnosticException[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfGetSupportedDiagnosticExceptions(
                     new VsanApi.VsanPerfGetSupportedDiagnosticExceptionsRequest(requestParams))
                  .VsanPerfGetSupportedDiagnosticExceptionsResponse1;

            return (VsanPerfDiagnosticException[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Returns the aggregated entity types. Like VsanPerfGetSupportedDiagnosticExceptions it
      /// sends only _this; versions "6.6.1" and "6.6" are rejected, and it needs IsVsanNamespace to
      /// be true.
      /// </summary>
      public VsanPerfEntityType[] VsanPerfGetAggregatedEntityTypes()
      {
         // Exact comparison, so only these two strings throw here; any other value goes on to the
         // namespace test.
         if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            VsanApi.VsanPerfGetAggregatedEntityTypesRequestType requestParams =
               new VsanApi.VsanPerfGetAggregatedEntityTypesRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);

            // The reply reuses the VsanPerfEntityType array type from
            // VsanPerfGetSupportedEntityTypes, read from Response1.
            VsanApi.VsanPerfEntityType[] returnvalList =
               ((VsanApi.VsanhealthPortType)ServiceProxy)
                  .VsanPerfGetAggregatedEntityTypes(
                     new VsanApi.VsanPerfGetAggregatedEntityTypesRequest(requestParams))
                  .VsanPerfGetAggregatedEntityTypesResponse1;

            return (VsanPerfEntityType[])ToViewType(returnvalList);
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Returns the remote server clusters that match the query spec. Five exact versions are
      /// rejected before the namespace test, and there is no VsanApi_650 branch.
      /// </summary>
      public string[] QueryRemoteServerClusters(
         ManagedObjectReference cluster,
         VsanRemoteClusterQuerySpec querySpec)
      {
         // For example, "7.0.0" throws here, while "7.0.1" is not in the list and goes on to the
         // IsVsanNamespace check.
         if (Client.ApiVersion == "7.0.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.7.0")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6.1")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (Client.ApiVersion == "6.6")
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         else if (this.IsVsanNamespace)
         {
            VsanApi.QueryRemoteServerClustersRequestType requestParams =
               new VsanApi.QueryRemoteServerClustersRequestType();
            requestParams._this = (VsanApi.ManagedObjectReference)ToBindingType(
               this.MoRef);
            requestParams.cluster = (VsanApi.ManagedObjectReference)ToBindingType(
               cluster);
            requestParams.querySpec = (VsanApi.VsanRemoteClusterQuerySpec)ToBindingType(
               querySpec);

            // A string array needs no ToViewType step, so the Response1 array of the reply is
            // returned to the caller as it is.
            return ((VsanApi.VsanhealthPortType)ServiceProxy)
               .QueryRemoteServerClusters(
                  new VsanApi.QueryRemoteServerClustersRequest(requestParams))
               .QueryRemoteServerClustersResponse1;
         }
         else
            throw new NotSupportedException(
               String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Overload with no cluster, which calls the one-argument form with null. In the VsanApi_650
      /// branch that null is never used. In the VsanApi branch it is still handed to ToBindingType
      /// as the cluster.
      /// </summary>
      public VsanPerfEntityType[] VsanPerfGetSupportedEntityTypes()
      {
         return VsanPerfGetSupportedEntityTypes(null);
      }
   }
}
