/*
 * Exposes four data protection health calls on a vSAN managed object, each wrapping one
 * VsanhealthPortType operation. Every method takes the same path: it first rejects a fixed list of
 * API version strings, then, only when IsVsanNamespace is true, builds a binding request whose
 * _this is this view's MoRef, sends it through ServiceProxy and maps the reply back to a view
 * value. Two methods read current and historical health summaries, and the other two read and
 * update the cluster checks marked silent. Every other case ends in NotSupportedException, whose
 * text is Resources.MethodNotSupported formatted with Client.ApiVersion.
 */
using System;
using System.Linq;
using EvteTo.Vsan;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   /// <summary>
   /// An instance of this view type contains vSphere Native data protection
   /// health information for a VSAN cluster. The information is updated in 
   /// real-time.
   /// 
   /// </summary>
   public class DataProtectionHealthSystem: VsanView
   {
      /// <summary>
      /// Keeps no state of its own: the client and reference go to the VsanView constructor, and
      /// every call below sends this view's MoRef as the target of the server operation.
      /// </summary>
      public DataProtectionHealthSystem( VsanClient vsanClient, ManagedObjectReference moRef ) : base( vsanClient, moRef ) {}
      
      /// <summary>
      /// Get the VSAN DP Health Summary for the given cluster.
      /// 
      /// </summary>
      /// 
      /// <param name="cluster">
      /// The Cluster that the Query is done for.
      /// </param>
      /// <returns>
      /// VsanClusterHealthSummary - Return the VSAN Cluster Health 
      /// Summary.
      /// 
      /// </returns>
      public VsanClusterHealthSummary VsanQueryHealthSummary( ManagedObjectReference cluster)
      {
         if (Client.ApiVersion == "9.0.0")
         {
            // The message is Resources.MethodNotSupported with the version string put in by
            // string.Format, the same text the throw at the end of the method uses.
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Reached only when the version matched none of the twelve strings above; the call is
         // made only when IsVsanNamespace is true, and otherwise control drops to the final throw.
         if (IsVsanNamespace)
         {
            // The request type holds the arguments of the operation and is later wrapped in a
            // request message.
            var vsanQueryHealthSummaryRequestType = new VsanApi.VsanQueryHealthSummaryRequestType();
            // _this tells the server which object runs the operation; it is this view's own MoRef,
            // turned into the binding form by ToBindingType and cast to
            // VsanApi.ManagedObjectReference.
            vsanQueryHealthSummaryRequestType._this = (VsanApi.ManagedObjectReference) ToBindingType(this.MoRef);
            // The caller's cluster reference goes through the same conversion and cast, and
            // becomes the cluster argument of the request.
            vsanQueryHealthSummaryRequestType.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // ServiceProxy is cast to VsanApi.VsanhealthPortType, and the request type is wrapped
            // in a VsanQueryHealthSummaryRequest before the call, whose reply is kept in _result.
            var _result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryHealthSummary(new VsanApi.VsanQueryHealthSummaryRequest(vsanQueryHealthSummaryRequestType));
            // The summary is read from returnval inside the VsanQueryHealthSummaryResponse element
            // of the reply.
            var _result0 = _result.VsanQueryHealthSummaryResponse.returnval;
            // ToViewType maps the binding object back, and the cast to VsanClusterHealthSummary
            // gives the caller the view type rather than the VsanApi one.
            return (VsanClusterHealthSummary) ToViewType(_result0);
         }
         // Covers a version outside the list when IsVsanNamespace is false; the message matches
         // the one from the version checks.
         throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      /// <summary>
      /// Get the VSAN DP Historical Health Summary based on spec.
      /// 
      /// </summary>
      /// 
      /// <param name="spec">
      /// The Historical Health Summary query spec that is used for the Query.
      /// </param>
      /// <returns>
      /// VsanClusterHealthSummary[] - Return the VSAN Historical 
      /// Cluster Health Summaries.
      /// 
      /// </returns>
      public VsanClusterHealthSummary[] VsanQueryHistoricalHealth( VsanHistoricalHealthQuerySpec spec)
      {
         // Same exact-match list and order as in VsanQueryHealthSummary; for example, ApiVersion
         // 7.0.1 throws here before spec is converted or sent.
         if (Client.ApiVersion == "9.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Only a version string outside the list, together with a true IsVsanNamespace, reaches
         // the request code below.
         if (IsVsanNamespace)
         {
            var vsanQueryHistoricalHealthRequestType = new VsanApi.VsanQueryHistoricalHealthRequestType();
            // The target object is again this view's MoRef, in the binding form.
            vsanQueryHistoricalHealthRequestType._this = (VsanApi.ManagedObjectReference) ToBindingType(this.MoRef);
            // The caller's query spec is converted and cast to
            // VsanApi.VsanHistoricalHealthQuerySpec; its contents are not checked here, so the
            // server gets whatever the caller set.
            vsanQueryHistoricalHealthRequestType.spec = (VsanApi.VsanHistoricalHealthQuerySpec) ToBindingType(spec);
            // Wraps the request type in a VsanQueryHistoricalHealthRequest and calls the operation
            // through the VsanhealthPortType proxy.
            var _result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryHistoricalHealth(new VsanApi.VsanQueryHistoricalHealthRequest(vsanQueryHistoricalHealthRequestType));
            // Unlike the summary call, the result is read straight from
            // VsanQueryHistoricalHealthResponse1, with no returnval field in between.
            var _result0 = _result.VsanQueryHistoricalHealthResponse1;
            // The mapped value is cast to VsanClusterHealthSummary[], so the caller gets an array
            // of view summaries rather than binding objects.
            return (VsanClusterHealthSummary[]) ToViewType(_result0);
         }
         // Reached when IsVsanNamespace is false and the version was not rejected above.
         throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      /// <summary>
      /// Get the DP Cluster checks that are marked silent by the user
      /// 
      /// </summary>
      /// 
      /// <param name="cluster">
      /// The Cluster to query for.
      /// </param>
      /// <returns>
      /// string[] - Return All the VSAN DP Cluster Silent Checks.
      /// 
      /// </returns>
      public string[] VsanGetDpClusterSilentChecks( ManagedObjectReference cluster)
      {
         // The same twelve version strings are rejected here before any request is built.
         if (Client.ApiVersion == "9.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // The request is built and sent only when IsVsanNamespace is true.
         if (IsVsanNamespace)
         {
            var vsanGetDpClusterSilentChecksRequestType = new VsanApi.VsanGetDpClusterSilentChecksRequestType();
            // This view's MoRef becomes the target of the operation.
            vsanGetDpClusterSilentChecksRequestType._this = (VsanApi.ManagedObjectReference) ToBindingType(this.MoRef);
            // The cluster whose silent checks are read is converted and cast to the VsanApi
            // reference type.
            vsanGetDpClusterSilentChecksRequestType.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // Wraps the request type in a VsanGetDpClusterSilentChecksRequest and calls the
            // operation through the VsanhealthPortType proxy.
            var _result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetDpClusterSilentChecks(new VsanApi.VsanGetDpClusterSilentChecksRequest(vsanGetDpClusterSilentChecksRequestType));
            // The check names come from VsanGetDpClusterSilentChecksResponse1 as a string array.
            var _result0 = _result.VsanGetDpClusterSilentChecksResponse1;
            // Strings need no view mapping, so the array is cast to string[] and returned without
            // ToViewType.
            return (System.String[]) (_result0);
         }
         // Covers the case where IsVsanNamespace is false.
         throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      /// <summary>
      /// Set the DP Cluster checks that are marked silent by the user
      /// 
      /// </summary>
      /// 
      /// <param name="cluster">
      /// The cluster to add silent checks to.
      /// </param>
      /// <param name="addSilentChecks">
      /// The Cluster checks to add to the Silent Check list.
      /// </param>
      /// <param name="removeSilentChecks">
      /// The Cluster checks to remove from the Silent checks list.
      /// </param>
      public bool VsanSetDpClusterSilentChecks( ManagedObjectReference cluster, string[] addSilentChecks, string[] removeSilentChecks)
      {
         // Same exact-match version list; a rejected version throws before either check array is
         // read.
         if (Client.ApiVersion == "9.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(
               string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // The update is sent only when IsVsanNamespace is true.
         if (IsVsanNamespace)
         {
            var vsanSetDpClusterSilentChecksRequestType = new VsanApi.VsanSetDpClusterSilentChecksRequestType();
            // This view's MoRef becomes the target of the operation.
            vsanSetDpClusterSilentChecksRequestType._this = (VsanApi.ManagedObjectReference) ToBindingType(this.MoRef);
            // The cluster to update is converted and cast to the VsanApi reference type.
            vsanSetDpClusterSilentChecksRequestType.cluster = (VsanApi.ManagedObjectReference) ToBindingType(cluster);
            // addSilentChecks and removeSilentChecks are plain string arrays and are put in the
            // request as given, with no conversion and no check here for null, empty or
            // overlapping entries.
            vsanSetDpClusterSilentChecksRequestType.addSilentChecks = addSilentChecks;
            vsanSetDpClusterSilentChecksRequestType.removeSilentChecks = removeSilentChecks;
            // Wraps the request type in a VsanSetDpClusterSilentChecksRequest and calls the
            // operation through the VsanhealthPortType proxy.
            var _result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanSetDpClusterSilentChecks(new VsanApi.VsanSetDpClusterSilentChecksRequest(vsanSetDpClusterSilentChecksRequestType));
            // The server's outcome is read from returnval inside the response element.
            var _result0 = _result.VsanSetDpClusterSilentChecksResponse.returnval;
            // The outcome is cast to bool and returned as the result of the update.
            return (System.Boolean) (_result0);
         }
         // Reached when IsVsanNamespace is false; nothing has been sent at this point.
         throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
   }
}
