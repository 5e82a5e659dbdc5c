/*
 * Wraps one server-side managed object, identified by the reference given to the constructor, and
 * exposes its health-service operations as methods on a VsanView subclass. Every method follows
 * the same path. Some first reject a list of exact ApiVersion strings, then all check
 * IsVsanNamespace. Each then builds a request whose _this field carries this view's MoRef, plus
 * the cluster reference where one is taken, sends it through ServiceProxy cast to the
 * VsanhealthPortType contract, and unwraps returnval. The class holds no state of its own: Client,
 * MoRef, ServiceProxy and IsVsanNamespace come from the base class, and each method is a single
 * round trip with no required call order.
 */
using System;
using Vim = EvteTo.Vim;

namespace EvteTo.Vsan.Views {
   using Vsan65Api = VsanApi_650;

   /// <summary>
   /// Declares no fields, so an instance is ready to use once the base constructor has stored the
   /// client and the object reference.
   /// </summary>
   public class VsanPhoneHomeSystem : VsanView {
      /// <summary>
      /// Creates a new local wrapper instance.
      /// </summary>
      /// <param name="vsanClient">The Vsan client.</param>
      /// <param name="moRef">A reference to this server side object.</param>
      public VsanPhoneHomeSystem(VsanClient vsanClient,
                                 Vim.ManagedObjectReference moRef)
         : base(vsanClient, moRef) {
      }

      /// <summary>
      /// Perform online health check against specified caller and cluster object.
      /// </summary>
      /// <param name="cluster">Specifies the vim object reference for the cluster.</param>
      /// <returns>Specifies reference of async task to track health check progress state.</returns>
      public Vim.ManagedObjectReference VsanPerformOnlineHealthCheck(Vim.ManagedObjectReference cluster) {
         // Unlike the other methods here, no version strings are rejected first, so
         // IsVsanNamespace is the only gate; when it is false the call falls through to the
         // NotSupportedException below without contacting the server.
         if (IsVsanNamespace) {
            var request = new VsanApi.VsanPerformOnlineHealthCheckRequestType();
            // _this names the object the server runs the call on, so it is always this view's own
            // MoRef, while the caller's cluster reference goes in a separate field.
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

            // The inner request type is wrapped in an outer request message before sending; the
            // cast throws InvalidCastException if ServiceProxy does not implement
            // VsanhealthPortType.
            var response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanPerformOnlineHealthCheck(new VsanApi.VsanPerformOnlineHealthCheckRequest(request));
            var result = response.VsanPerformOnlineHealthCheckResponse.returnval;
            // The server answers with a binding-layer reference; ToViewType maps it back and the
            // cast yields a Vim reference the caller can use to track the health-check task.
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(result);
         }
         // If invoke VsanPerformOnlineHealthCheck under unexpected API/Protocol version, throw NotSupportException.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Gets the cloud health status.
      /// </summary>
      /// <returns>VsanCloudHealthStatus object.</returns>
      public VsanCloudHealthStatus QueryVsanCloudHealthStatus() {
         // Versions are compared as exact strings, so only these four values are turned away. For
         // example, "6.7" does not equal "6.7.0" and would go on to the namespace check. Every
         // branch throws the same message, formatted with the current version.
         if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         // Reached only for versions outside the rejected list; this call takes no cluster, so
         // _this is the only field set on the request.
         if (IsVsanNamespace) {
            var request = new VsanApi.QueryVsanCloudHealthStatusRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);

            var response = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryVsanCloudHealthStatus(new VsanApi.QueryVsanCloudHealthStatusRequest(request));
            var result = response.QueryVsanCloudHealthStatusResponse.returnval;
            // ToViewType's result is cast to VsanCloudHealthStatus, so an object of another type
            // here would throw InvalidCastException.
            return ((VsanCloudHealthStatus)ToViewType(result));
         }

         // If invoke QueryVsanCloudHealthStatus under unexpected API/Protocol version, throw NotSupportException.
         throw new NotSupportedException(
             string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Query object snapshot information.
      /// </summary>
      /// <returns>Object snapshot information in string format.</returns>
      public string VsanQueryObjectSnapshotsInfo(Vim.ManagedObjectReference cluster) {
         // Eight versions, from "6.6" up to "8.0.0", are rejected. Any other string, such as
         // "8.0.1", passes on to the IsVsanNamespace gate.
         if (Client.ApiVersion == "8.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.2") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace) {
            var request = new VsanApi.VsanQueryObjectSnapshotsInfoRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            // The cluster argument goes through the same ToBindingType conversion and cast as
            // MoRef before it is placed on the request.
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            var response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryObjectSnapshotsInfo(
                new VsanApi.VsanQueryObjectSnapshotsInfoRequest(request));
            // The reply is a plain string returned as is, with no ToViewType mapping, unlike the
            // two methods above.
            string result = response.VsanQueryObjectSnapshotsInfoResponse.returnval;
            return result;
         }

         // If invoke VsanQueryObjectSnapshotsInfo under unexpected API/Protocol version,
         // throw NotSupportException.
         throw new NotSupportedException(
             string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Query NVMe critical warning stats.
      /// </summary>
      /// <returns>Critical warning stats result in string format.</returns>
      public string VsanQueryNvmeCriticalWarningStats(
                                            Vim.ManagedObjectReference cluster) {
         // This method and the two below each carry their own ten-entry rejection list, reaching
         // up to "8.0.2". Nothing is shared between the lists, so changing which versions are
         // accepted means editing each method separately.
         if (Client.ApiVersion == "8.0.2") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "8.0.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "8.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.2") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         // Runs only once the version is absent from the list above; the namespace check then
         // decides whether the request is sent at all.
         if (IsVsanNamespace) {
            var request = new VsanApi.VsanQueryNvmeCriticalWarningStatsRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // Same send path as the other methods: the typed request is wrapped in its outer
            // message and sent through the health-service contract.
            var response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryNvmeCriticalWarningStats(
               new VsanApi.VsanQueryNvmeCriticalWarningStatsRequest(request));
         // The string is returned untouched; interpreting its content is left to the caller.
         string result = response.VsanQueryNvmeCriticalWarningStatsResponse.returnval;
         return result;
         }

         // If invoke VsanQueryNvmeCriticalWarningStats under unexpected API/Protocol version,
         // throw NotSupportException.
         throw new NotSupportedException(
             string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Query ZDOM scrubber data.
      /// </summary>
      /// <returns>Scrubber result in string format.</returns>
      public string VsanQueryZdomScrubberData(
                                            Vim.ManagedObjectReference cluster) {
         // Same gate as VsanQueryNvmeCriticalWarningStats: ten exact string matches, each throwing
         // NotSupportedException with the active ApiVersion in the message.
         if (Client.ApiVersion == "8.0.2") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "8.0.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "8.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.2") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         } else if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         // As elsewhere, a false IsVsanNamespace skips the request and ends in the
         // NotSupportedException after this block.
         if (IsVsanNamespace) {
            var request = new VsanApi.VsanQueryZdomScrubberDataRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            // Both references are converted with ToBindingType and cast to the binding-layer type,
            // because the request fields take that type rather than the Vim reference.
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            var response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryZdomScrubberData(
               new VsanApi.VsanQueryZdomScrubberDataRequest(request));
            // Returned directly, so an empty or null returnval from the server reaches the caller
            // unchanged.
            string result = response.VsanQueryZdomScrubberDataResponse.returnval;
            return result;
         }

         // If invoke VsanQueryZdomScrubberData under unexpected API/Protocol version,
         // throw NotSupportException.
         throw new NotSupportedException(
             string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Query LSOM WBsize data.
      /// </summary>
      /// <returns>LSOM WBsize result in string format.</returns>
      public string VsanQueryLSOMwbsize(
                                            Vim.ManagedObjectReference cluster) {
          // The rejected versions match those of the two methods above. A version string outside
          // this list, for example "9.0.0", is not rejected and proceeds to the namespace check.
          if (Client.ApiVersion == "8.0.2") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "8.0.1") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "8.0.0") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "7.0.2") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "7.0.1") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "7.0.0") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "6.7.1") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "6.7.0") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "6.6.1") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          } else if (Client.ApiVersion == "6.6") {
              throw new NotSupportedException(
                  string.Format(Resources.MethodNotSupported, Client.ApiVersion));
          }

          // Reaching this point with IsVsanNamespace false means the version was accepted by the
          // list but the call still ends in NotSupportedException.
          if (IsVsanNamespace) {
              var request = new VsanApi.VsanQueryLSOMwbsizeRequestType();
              request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
              // _this carries this view's own reference and cluster carries the caller's, so
              // passing a cluster MoRef where this object's reference belongs would send the wrong
              // target.
              request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
              var response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryLSOMwbsize(
                 new VsanApi.VsanQueryLSOMwbsizeRequest(request));
              // Like the other string queries, the result is passed back without conversion.
              string result = response.VsanQueryLSOMwbsizeResponse.returnval;
              return result;
          }

          // If invoke VsanQueryLSOMwbsize under unexpected API/Protocol version,
          // throw NotSupportException.
          throw new NotSupportedException(
              string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
   }
}
