/*
 * Wraps the file-service operations of one vSAN server object in typed methods. Each method first
 * compares Client.ApiVersion against a fixed list of version strings it rejects, then requires
 * IsVsanNamespace, and only after both checks builds a request from the Binding types. Arguments
 * go through ToBindingType, the request is sent through ServiceProxy cast to VsanhealthPortType,
 * and the reply is read from either returnval or a Response1 member and turned back into a view
 * type with ToViewType. The class declares no fields; Client, MoRef, ServiceProxy and
 * IsVsanNamespace are inherited members that every call reads. Shorter overloads forward null for
 * the parameters they omit, so they pass through the same checks.
 */
using System;
using System.ServiceModel;
using EvteTo.Vim;
namespace EvteTo.Vsan.Views {
   using Binding = VsanApi;
   /// <summary>
   /// Every method here follows one pattern: version gate, namespace gate, build the request, call
   /// the proxy, convert the reply. A new operation added in the same shape must keep the version
   /// list first so that unsupported servers fail before any request object is built.
   /// </summary>
   public   class VsanFileServiceSystem : VsanView {
      /// <summary>
      /// The reference given here is stored by the base and later sent as the _this field of every
      /// request this class builds, so it decides which server object each call acts on.
      /// </summary>
      public VsanFileServiceSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef) : base(vsanClient, moRef) {
      }
      /// <summary>
      /// Sends downloadUrl to the server exactly as given, with no local check of its form, and
      /// returns the object reference found in the reply's returnval after converting it to the
      /// view type.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanDownloadFileServiceOvf(string downloadUrl) {
         // The version gates are exact string comparisons, so only these literal values are
         // rejected. For example, ApiVersion "6.7.1" throws here, while "6.7" or "6.5" matches
         // none of the four checks and falls through to the namespace test. A null ApiVersion also
         // matches nothing and falls through.
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // When the namespace flag is false the method throws the same NotSupportedException with
         // the same message format as the version gates. A caller therefore cannot tell from the
         // exception type alone which check stopped the call.
         if(IsVsanNamespace) {
            Binding.VsanDownloadFileServiceOvfRequestType param1 = new Binding.VsanDownloadFileServiceOvfRequestType();
            // The view reference is converted to the binding form before it is placed in the
            // request, because the request type holds only Binding types.
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.downloadUrl = downloadUrl;
            // The request type is wrapped in its request message and sent through the proxy in one
            // expression. The reply's VsanDownloadFileServiceOvfResponse member carries the result
            // in returnval, and that value is read directly.
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanDownloadFileServiceOvf(new Binding.VsanDownloadFileServiceOvfRequest(param1)).VsanDownloadFileServiceOvfResponse.returnval;
            // ToViewType returns a value that must be cast back to the view reference type, so the
            // cast fixes the public return type.
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Takes no arguments besides the object itself, so the request carries only _this. Its reply
      /// is an array of OVF specs rather than a single value.
      /// </summary>
      public VsanFileServiceOvfSpec[] VsanQueryFileServiceOvfs() {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanQueryFileServiceOvfsRequestType param1 = new Binding.VsanQueryFileServiceOvfsRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            // This reply is read from the Response1 member, which holds the array directly, rather
            // than from a returnval field as the single-value methods do.
            Binding.VsanFileServiceOvfSpec[] retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanQueryFileServiceOvfs(new Binding.VsanQueryFileServiceOvfsRequest(param1)).VsanQueryFileServiceOvfsResponse1;
            // The whole binding array is converted in one ToViewType call, and the result is cast
            // to the view array type that this method returns.
            return (VsanFileServiceOvfSpec[])this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Returns the file service OVFs the server offers, with their provider, version and download
      /// URL, read from the Response1 member as for VsanQueryFileServiceOvfs.
      /// </summary>
      public VsanFileServiceOvfDownloadInfo[] VsanGetFileServiceOvfInfo() {
         // This method has no version list and checks only the namespace flag, so on "6.6" through
         // "6.7.1" it still sends the request whenever IsVsanNamespace is true.
         if(IsVsanNamespace) {
            Binding.VsanGetFileServiceOvfInfoRequestType param1 = new Binding.VsanGetFileServiceOvfInfoRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            Binding.VsanFileServiceOvfDownloadInfo[] retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanGetFileServiceOvfInfo(new Binding.VsanGetFileServiceOvfInfoRequest(param1)).VsanGetFileServiceOvfInfoResponse1;
            return (VsanFileServiceOvfDownloadInfo[])this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Returns the plain string from the reply's returnval. No ToViewType step is needed because
      /// a string has no separate view form.
      /// </summary>
      public string VsanFindOvfDownloadUrl(EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanFindOvfDownloadUrlRequestType param1 = new Binding.VsanFindOvfDownloadUrlRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            // The cluster reference is converted the same way as _this, so the request names both
            // the file service object and the target cluster.
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            string retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanFindOvfDownloadUrl(new Binding.VsanFindOvfDownloadUrlRequest(param1)).VsanFindOvfDownloadUrlResponse.returnval;
            // The string is returned as received, so an empty or null value from the server
            // reaches the caller unchanged.
            return retVal;
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Runs a check before the file service is enabled, using a cluster, a domain configuration
      /// and a network. Scope and domainUuid are copied as plain strings, and both are null when
      /// this method is reached through the three-argument overload.
      /// </summary>
      public VsanFileServicePreflightCheckResult VsanPerformFileServiceEnablePreflightCheck(EvteTo.Vim.ManagedObjectReference cluster, VsanFileServiceDomainConfig domainConfig, EvteTo.Vim.ManagedObjectReference network, string scope, string domainUuid) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanPerformFileServiceEnablePreflightCheckRequestType param1 = new Binding.VsanPerformFileServiceEnablePreflightCheckRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The domain configuration is converted to its binding form, while the network
            // reference is converted like the cluster on the next line.
            param1.domainConfig = (Binding.VsanFileServiceDomainConfig)ToBindingType(domainConfig);
            param1.network = (Binding.ManagedObjectReference)ToBindingType(network);
            param1.scope = scope;
            param1.domainUuid = domainUuid;
            // The reply's single result is read from returnval and converted back to the view
            // result type before it is returned.
            Binding.VsanFileServicePreflightCheckResult retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanPerformFileServiceEnablePreflightCheck(new Binding.VsanPerformFileServiceEnablePreflightCheckRequest(param1)).VsanPerformFileServiceEnablePreflightCheckResponse.returnval;
            return (VsanFileServicePreflightCheckResult)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Forwards to the five-argument form with null scope and domainUuid, so it passes through
      /// the same version and namespace checks before anything is sent.
      /// </summary>
      public VsanFileServicePreflightCheckResult VsanPerformFileServiceEnablePreflightCheck(EvteTo.Vim.ManagedObjectReference cluster, VsanFileServiceDomainConfig domainConfig, EvteTo.Vim.ManagedObjectReference network) {
         return VsanPerformFileServiceEnablePreflightCheck(cluster, domainConfig, network, null, null);
      }
      /// <summary>
      /// The parameter order here is domainConfig first, then cluster, which differs from the
      /// preflight check where the cluster comes first. Callers switching between the two need to
      /// watch that order.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterCreateFsDomain(VsanFileServiceDomainConfig domainConfig, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterCreateFsDomainRequestType param1 = new Binding.VsanClusterCreateFsDomainRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.domainConfig = (Binding.VsanFileServiceDomainConfig)ToBindingType(domainConfig);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The reply's returnval is a binding object reference, which is converted to the view
            // type on return.
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterCreateFsDomain(new Binding.VsanClusterCreateFsDomainRequest(param1)).VsanClusterCreateFsDomainResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Sends the domain UUID and new configuration together with deleteDomainConfigFields, a
      /// string array passed to the request as given. Null is what the three-argument overload
      /// supplies for that array.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterReconfigureFsDomain(string domainUuid, VsanFileServiceDomainConfig domainConfig, EvteTo.Vim.ManagedObjectReference cluster, string[] deleteDomainConfigFields) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterReconfigureFsDomainRequestType param1 = new Binding.VsanClusterReconfigureFsDomainRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.domainUuid = domainUuid;
            param1.domainConfig = (Binding.VsanFileServiceDomainConfig)ToBindingType(domainConfig);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The array is assigned without a copy or a check, so the same array instance the
            // caller passed is what the request serializes.
            param1.deleteDomainConfigFields = deleteDomainConfigFields;
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterReconfigureFsDomain(new Binding.VsanClusterReconfigureFsDomainRequest(param1)).VsanClusterReconfigureFsDomainResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Forwards with a null deleteDomainConfigFields, leaving the field list in the request
      /// unset.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterReconfigureFsDomain(string domainUuid, VsanFileServiceDomainConfig domainConfig, EvteTo.Vim.ManagedObjectReference cluster) {
         return VsanClusterReconfigureFsDomain(domainUuid, domainConfig, cluster, null);
      }
      /// <summary>
      /// Identifies the domain only by its UUID string and the cluster. The UUID is copied as
      /// given, and the reply's returnval reference is converted back to the view type.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterRemoveFsDomain(string domainUuid, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterRemoveFsDomainRequestType param1 = new Binding.VsanClusterRemoveFsDomainRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.domainUuid = domainUuid;
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterRemoveFsDomain(new Binding.VsanClusterRemoveFsDomainRequest(param1)).VsanClusterRemoveFsDomainResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Queries domains using a query spec and returns an array that is read, like
      /// VsanQueryFileServiceOvfs, from a Response1 member.
      /// </summary>
      public VsanFileServiceDomain[] VsanClusterQueryFsDomains(VsanFileServiceDomainQuerySpec querySpec, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterQueryFsDomainsRequestType param1 = new Binding.VsanClusterQueryFsDomainsRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            // The query spec is converted to its binding form before it is placed in the request.
            // The cluster follows on the next line.
            param1.querySpec = (Binding.VsanFileServiceDomainQuerySpec)ToBindingType(querySpec);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            Binding.VsanFileServiceDomain[] retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterQueryFsDomains(new Binding.VsanClusterQueryFsDomainsRequest(param1)).VsanClusterQueryFsDomainsResponse1;
            return (VsanFileServiceDomain[])this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Creates a share from the given config on the given cluster and returns the reference from
      /// the reply's returnval.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanCreateFileShare(VsanFileShareConfig config, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanCreateFileShareRequestType param1 = new Binding.VsanCreateFileShareRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            // The share config is converted to its binding form before it is placed in the
            // request.
            param1.config = (Binding.VsanFileShareConfig)ToBindingType(config);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanCreateFileShare(new Binding.VsanCreateFileShareRequest(param1)).VsanCreateFileShareResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Takes force as a nullable bool so that the caller can leave it out entirely. The two
      /// branches below turn that into the value-plus-flag pair the binding request uses.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanReconfigureFileShare(string shareUuid, VsanFileShareConfig config, EvteTo.Vim.ManagedObjectReference cluster, string[] deleteLabelKeys, System.Boolean? force) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanReconfigureFileShareRequestType param1 = new Binding.VsanReconfigureFileShareRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.shareUuid = shareUuid;
            param1.config = (Binding.VsanFileShareConfig)ToBindingType(config);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The label-key array is assigned as given, with the same instance and no check on
            // null or empty.
            param1.deleteLabelKeys = deleteLabelKeys;
            // With force = true the request gets force = true and forceSpecified = true, and with
            // force = false it gets force = false and forceSpecified = true. A plain bool cannot
            // express "absent", so the Specified flag is what tells the serializer whether to emit
            // force at all.
            if(force != null) {
            param1.force = (System.Boolean)force;
            param1.forceSpecified = true;
            }
            else {
            // When force is null only the flag is cleared and force keeps its default, so the
            // request is sent without any force value.
            param1.forceSpecified = false;
            }
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanReconfigureFileShare(new Binding.VsanReconfigureFileShareRequest(param1)).VsanReconfigureFileShareResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Removes a share by UUID on the given cluster, with the same nullable force handling as
      /// VsanReconfigureFileShare.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterRemoveShare(string shareUuid, EvteTo.Vim.ManagedObjectReference cluster, System.Boolean? force) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterRemoveShareRequestType param1 = new Binding.VsanClusterRemoveShareRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.shareUuid = shareUuid;
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // A null force leaves forceSpecified false; any non-null value is unwrapped and marked
            // as specified.
            if(force != null) {
            param1.force = (System.Boolean)force;
            param1.forceSpecified = true;
            }
            else {
            param1.forceSpecified = false;
            }
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterRemoveShare(new Binding.VsanClusterRemoveShareRequest(param1)).VsanClusterRemoveShareResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Unlike the domain query, this reply is a single result object read from returnval, not an
      /// array from a Response1 member.
      /// </summary>
      public FileShareQueryResult VsanClusterQueryFileShares(VsanFileShareQuerySpec querySpec, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterQueryFileSharesRequestType param1 = new Binding.VsanClusterQueryFileSharesRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.querySpec = (Binding.VsanFileShareQuerySpec)ToBindingType(querySpec);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The query spec and cluster are converted before the call, and the single result is
            // converted back with ToViewType.
            Binding.FileShareQueryResult retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterQueryFileShares(new Binding.VsanClusterQueryFileSharesRequest(param1)).VsanClusterQueryFileSharesResponse.returnval;
            return (FileShareQueryResult)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Sends only _this and the cluster, and returns the reference from the reply's returnval.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanUpgradeFsvm(EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanUpgradeFsvmRequestType param1 = new Binding.VsanUpgradeFsvmRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanUpgradeFsvm(new Binding.VsanUpgradeFsvmRequest(param1)).VsanUpgradeFsvmResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// This method and the three snapshot methods after it reject a longer version list than the
      /// methods above, adding "7.0.0" and "7.0.1" to the four older strings.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanRebalanceFileService(EvteTo.Vim.ManagedObjectReference cluster) {
         // Example: ApiVersion "7.0.1" throws here, while the same value passes every gate in
         // VsanUpgradeFsvm above. A version string not in the list, such as "7.0.2", falls through
         // to the namespace check.
         if(Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanRebalanceFileServiceRequestType param1 = new Binding.VsanRebalanceFileServiceRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The cluster is the only argument besides _this, and the reply's returnval reference
            // is converted back to the view type.
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanRebalanceFileService(new Binding.VsanRebalanceFileServiceRequest(param1)).VsanRebalanceFileServiceResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Creates a snapshot from the given snapshot config on the cluster. It is gated on the same
      /// six version strings as VsanRebalanceFileService.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterCreateShareSnapshot(VsanFileShareSnapshotConfig config, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterCreateShareSnapshotRequestType param1 = new Binding.VsanClusterCreateShareSnapshotRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            // The snapshot config is converted to its binding form before it is placed in the
            // request.
            param1.config = (Binding.VsanFileShareSnapshotConfig)ToBindingType(config);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterCreateShareSnapshot(new Binding.VsanClusterCreateShareSnapshotRequest(param1)).VsanClusterCreateShareSnapshotResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Identifies the snapshot by the share UUID plus the snapshot name. Both strings are copied
      /// into the request as given, with no local check.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterRemoveShareSnapshot(string shareUuid, string snapshotName, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterRemoveShareSnapshotRequestType param1 = new Binding.VsanClusterRemoveShareSnapshotRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.shareUuid = shareUuid;
            param1.snapshotName = snapshotName;
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The reply's returnval reference is converted back to the view type before it is
            // returned.
            Binding.ManagedObjectReference retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterRemoveShareSnapshot(new Binding.VsanClusterRemoveShareSnapshotRequest(param1)).VsanClusterRemoveShareSnapshotResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
      /// <summary>
      /// Queries snapshots with a query spec and returns a single result object from returnval,
      /// following the file-share query rather than the array-returning queries.
      /// </summary>
      public VsanFileShareSnapshotQueryResult VsanClusterQueryShareSnapshots(VsanFileShareSnapshotQuerySpec querySpec, EvteTo.Vim.ManagedObjectReference cluster) {
         if(Client.ApiVersion == "7.0.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(Client.ApiVersion == "6.6") {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if(IsVsanNamespace) {
            Binding.VsanClusterQueryShareSnapshotsRequestType param1 = new Binding.VsanClusterQueryShareSnapshotsRequestType();
            param1._this = (Binding.ManagedObjectReference)ToBindingType(this.MoRef);
            param1.querySpec = (Binding.VsanFileShareSnapshotQuerySpec)ToBindingType(querySpec);
            param1.cluster = (Binding.ManagedObjectReference)ToBindingType(cluster);
            // The single binding result is converted with ToViewType and cast to the view result
            // type on the next line.
            Binding.VsanFileShareSnapshotQueryResult retVal = ((Binding.VsanhealthPortType)ServiceProxy).VsanClusterQueryShareSnapshots(new Binding.VsanClusterQueryShareSnapshotsRequest(param1)).VsanClusterQueryShareSnapshotsResponse.returnval;
            return (VsanFileShareSnapshotQueryResult)this.ToViewType(retVal);
         }
         else {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion ));
         }
      }
   }
}
