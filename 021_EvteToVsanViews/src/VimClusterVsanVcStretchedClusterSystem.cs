/*
 * Wraps the vSAN health service's stretched-cluster and capability operations as view methods that
 * each build one SOAP request, send it through the shared ServiceProxy and map the reply back to
 * view types. The request-building methods follow one path: arguments, with this view's own MoRef
 * as _this, are converted by ToBindingType into the request type of one of two generated bindings,
 * the request is wrapped and sent through ServiceProxy cast to that binding's VsanhealthPortType,
 * and the result, except a plain bool, goes through ToViewType. IsVsanNamespace picks the binding:
 * true uses VsanApi, false uses VsanApi_650. Some methods first refuse listed Client.ApiVersion
 * values and have no VsanApi_650 branch, so they throw NotSupportedException there. Shorter
 * overloads near the end fill omitted optional arguments with defaults and forward to the full
 * versions.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Xml.Serialization;
using EvteTo.Vim;

#pragma warning disable 1591

namespace EvteTo.Vsan.Views {
   //--------------------------
   //VimClusterVsanVcStretchedClusterSystem
   //--------------------------

   public class VimClusterVsanVcStretchedClusterSystem : VsanView
   {
      /// <summary>
      /// Only hands the client and the managed object reference to VsanView; the class declares no
      /// fields, so every call reads Client, MoRef, IsVsanNamespace and ServiceProxy from the base.
      /// </summary>
      public VimClusterVsanVcStretchedClusterSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
         : base(vsanClient, moRef)
      {
      }


      /// <summary>
      /// Methods to manage stretched cluster from Virtual Center. Stretched cluster managed by virtual center is experimental method available only on vSAN 6.5. These methods are not available in vSAN 6.6.
      /// </summary>
      /// <param name="cluster">cluster</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="diskMapping">diskMapping</param>
      /// <param name="metadataMode">metadataMode</param>
      /// <param name="storagePoolSpec">storagePoolSpec</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcAddWitnessHost(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.ManagedObjectReference witnessHost, string preferredFd, EvteTo.Vim.VsanHostDiskMapping diskMapping, Nullable<bool> metadataMode, VsanAddStoragePoolDiskSpec storagePoolSpec)
      {
         // The version gates run before the binding check, so on API version 6.6.1 or 6.6 the call
         // throws even when IsVsanNamespace is true. Matching is exact string equality against
         // Client.ApiVersion, so only those exact strings are refused here.
         if (Client.ApiVersion == "6.6.1") {
            // Client.ApiVersion is passed as the format argument of Resources.MethodNotSupported,
            // so the exception message can name the version that was refused.
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         // Only the VsanApi binding has this operation in this method; when IsVsanNamespace is
         // false, control skips the block and reaches the throw at the end.
         if (IsVsanNamespace) {
            VsanApi.VSANVcAddWitnessHostRequestType requestMessage = new VsanApi.VSANVcAddWitnessHostRequestType();
            // _this addresses the request to the server-side object this view wraps, while the
            // cluster to act on travels as its own argument.
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // ToBindingType returns a value that must be cast to the binding's own type; every
            // cast in this branch is to a VsanApi type and must stay in the same namespace as the
            // request type.
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.witnessHost = (VsanApi.ManagedObjectReference)ToBindingType(witnessHost);
            // preferredFd is a plain string and is copied into the request without conversion.
            requestMessage.preferredFd = preferredFd;
            requestMessage.diskMapping = (VsanApi.VsanHostDiskMapping)ToBindingType(diskMapping);
            // A null metadataMode becomes false here, and the next line marks it unspecified, so
            // null means the element is left out rather than sent as false. Example: true gives
            // metadataMode = true with metadataModeSpecified = true; null gives false with
            // metadataModeSpecified = false.
            requestMessage.metadataMode = metadataMode.GetValueOrDefault();
            // With XmlSerializer, a bool field paired with a Specified flag is written only when
            // the flag is true, so this line decides whether metadataMode reaches the server at
            // all.
            requestMessage.metadataModeSpecified = metadataMode.HasValue;
            requestMessage.storagePoolSpec = (VsanApi.VsanAddStoragePoolDiskSpec)ToBindingType(storagePoolSpec);
            // The request type is wrapped in the binding's request class, sent through
            // ServiceProxy cast to VsanApi.VsanhealthPortType, and the single result is read from
            // the response's returnval field.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcAddWitnessHost(new VsanApi.VSANVcAddWitnessHostRequest(requestMessage)).VSANVcAddWitnessHostResponse.returnval;
            // Converts the binding's reference back into an EvteTo.Vim reference so callers never
            // handle generated binding types.
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }

         // Reached when IsVsanNamespace is false and no version gate has fired.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Methods to manage stretched cluster from Virtual Center. Stretched cluster managed by virtual center is experimental method available only on vSAN 6.5. These methods are not available in vSAN 6.6.
      /// <para>References:</para>
      /// <list type="number">
      /// <item><description>EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem.VSANVcRemoveWitnessHost(EvteTo.Vim.ManagedObjectReference,EvteTo.Vim.ManagedObjectReference,string)</description></item>
      /// </list>
      /// </summary>
      /// <param name="cluster">cluster</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="witnessAddress">witnessAddress</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcRemoveWitnessHost(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.ManagedObjectReference witnessHost, string witnessAddress)
      {
         // Unlike VSANVcAddWitnessHost, this method has no version gate and serves both bindings;
         // the two branches set the same fields and differ only in the namespace of their types.
         if (IsVsanNamespace) {
            VsanApi.VSANVcRemoveWitnessHostRequestType requestMessage = new VsanApi.VSANVcRemoveWitnessHostRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.witnessHost = (VsanApi.ManagedObjectReference)ToBindingType(witnessHost);
            // witnessAddress is a plain string and goes into the request unconverted, next to the
            // witnessHost reference.
            requestMessage.witnessAddress = witnessAddress;
            // The returned reference from the response's returnval is converted back to the
            // view-side type in the next line.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcRemoveWitnessHost(new VsanApi.VSANVcRemoveWitnessHostRequest(requestMessage)).VSANVcRemoveWitnessHostResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }  else {
            // The VsanApi_650 branch repeats the VsanApi one type for type; a field added to or
            // removed from one branch needs the same change in the other.
            VsanApi_650.VSANVcRemoveWitnessHostRequestType requestMessage = new VsanApi_650.VSANVcRemoveWitnessHostRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.witnessHost = (VsanApi_650.ManagedObjectReference)ToBindingType(witnessHost);
            requestMessage.witnessAddress = witnessAddress;
            // Same send-and-read sequence as the VsanApi branch, but the proxy is cast to
            // VsanApi_650.VsanhealthPortType to match this branch's request types.
            VsanApi_650.ManagedObjectReference retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcRemoveWitnessHost(new VsanApi_650.VSANVcRemoveWitnessHostRequest(requestMessage)).VSANVcRemoveWitnessHostResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }
       
      }


      //-------------------
      //Convert an existing cluster to register as kind of new stretched cluster
      //---------------------
      /// <param name="cluster">cluster</param>
      /// <param name="faultDomainConfig">faultDomainConfig</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="diskMapping">diskMapping</param>
      /// <param name="storagePoolSpec">storagePoolSpec</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcConvertToStretchedCluster(EvteTo.Vim.ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, EvteTo.Vim.ManagedObjectReference witnessHost, string preferredFd, EvteTo.Vim.VsanHostDiskMapping diskMapping, VsanAddStoragePoolDiskSpec storagePoolSpec)
      {
         // No version gate here; both bindings are served, chosen only by IsVsanNamespace.
         if (IsVsanNamespace) {
            VsanApi.VSANVcConvertToStretchedClusterRequestType requestMessage = new VsanApi.VSANVcConvertToStretchedClusterRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // faultDomainConfig is converted as a whole data object into the binding's own
            // VimClusterVSANStretchedClusterFaultDomainConfig, the same way the references are
            // converted.
            requestMessage.faultDomainConfig = (VsanApi.VimClusterVSANStretchedClusterFaultDomainConfig)ToBindingType(faultDomainConfig);
            requestMessage.witnessHost = (VsanApi.ManagedObjectReference)ToBindingType(witnessHost);
            requestMessage.preferredFd = preferredFd;
            requestMessage.diskMapping = (VsanApi.VsanHostDiskMapping)ToBindingType(diskMapping);
            // storagePoolSpec is set only in this branch.
            requestMessage.storagePoolSpec = (VsanApi.VsanAddStoragePoolDiskSpec)ToBindingType(storagePoolSpec);
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcConvertToStretchedCluster(new VsanApi.VSANVcConvertToStretchedClusterRequest(requestMessage)).VSANVcConvertToStretchedClusterResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }  else {
            // The VsanApi_650 request built below gets no storagePoolSpec field, so that argument
            // reaches the server only through the VsanApi binding.
            VsanApi_650.VSANVcConvertToStretchedClusterRequestType requestMessage = new VsanApi_650.VSANVcConvertToStretchedClusterRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.faultDomainConfig = (VsanApi_650.VimClusterVSANStretchedClusterFaultDomainConfig)ToBindingType(faultDomainConfig);
            requestMessage.witnessHost = (VsanApi_650.ManagedObjectReference)ToBindingType(witnessHost);
            requestMessage.preferredFd = preferredFd;
            // diskMapping is the last value set on this path; the rest of the request matches the
            // VsanApi branch field for field.
            requestMessage.diskMapping = (VsanApi_650.VsanHostDiskMapping)ToBindingType(diskMapping);
            VsanApi_650.ManagedObjectReference retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcConvertToStretchedCluster(new VsanApi_650.VSANVcConvertToStretchedClusterRequest(requestMessage)).VSANVcConvertToStretchedClusterResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Set preferred fault domain
      /// </summary>
      /// <param name="cluster">vSAN stretched cluster</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="witnessHost">witnessHost</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcSetPreferredFaultDomain(EvteTo.Vim.ManagedObjectReference cluster, string preferredFd, EvteTo.Vim.ManagedObjectReference witnessHost)
      {
         // Sends the cluster, the preferredFd string and the witness host in one request and
         // returns the reference read from returnval; both bindings are served with no version
         // check.
         if (IsVsanNamespace) {
            VsanApi.VSANVcSetPreferredFaultDomainRequestType requestMessage = new VsanApi.VSANVcSetPreferredFaultDomainRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.preferredFd = preferredFd;
            requestMessage.witnessHost = (VsanApi.ManagedObjectReference)ToBindingType(witnessHost);
            // The single result comes from returnval and is mapped back by ToViewType in the next
            // line.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcSetPreferredFaultDomain(new VsanApi.VSANVcSetPreferredFaultDomainRequest(requestMessage)).VSANVcSetPreferredFaultDomainResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }  else {
            // Mirror of the VsanApi branch, using VsanApi_650 types throughout.
            VsanApi_650.VSANVcSetPreferredFaultDomainRequestType requestMessage = new VsanApi_650.VSANVcSetPreferredFaultDomainRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.preferredFd = preferredFd;
            requestMessage.witnessHost = (VsanApi_650.ManagedObjectReference)ToBindingType(witnessHost);
            VsanApi_650.ManagedObjectReference retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcSetPreferredFaultDomain(new VsanApi_650.VSANVcSetPreferredFaultDomainRequest(requestMessage)).VSANVcSetPreferredFaultDomainResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Get preferred fault domain
      /// </summary>
      /// <param name="cluster">vSAN stretched cluster</param>
      public VimClusterVSANPreferredFaultDomainInfo VSANVcGetPreferredFaultDomain(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // A read with only the cluster as argument; both bindings return one data object that
         // ToViewType maps to VimClusterVSANPreferredFaultDomainInfo.
         if (IsVsanNamespace) {
            VsanApi.VSANVcGetPreferredFaultDomainRequestType requestMessage = new VsanApi.VSANVcGetPreferredFaultDomainRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            VsanApi.VimClusterVSANPreferredFaultDomainInfo retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcGetPreferredFaultDomain(new VsanApi.VSANVcGetPreferredFaultDomainRequest(requestMessage)).VSANVcGetPreferredFaultDomainResponse.returnval;
            // The cast relies on ToViewType producing the view-side counterpart of the binding
            // type it was given.
            return (VimClusterVSANPreferredFaultDomainInfo)ToViewType(retVal);
         }  else {
            // Same request in VsanApi_650 types; the reply is converted the same way.
            VsanApi_650.VSANVcGetPreferredFaultDomainRequestType requestMessage = new VsanApi_650.VSANVcGetPreferredFaultDomainRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            VsanApi_650.VimClusterVSANPreferredFaultDomainInfo retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcGetPreferredFaultDomain(new VsanApi_650.VSANVcGetPreferredFaultDomainRequest(requestMessage)).VSANVcGetPreferredFaultDomainResponse.returnval;
            return (VimClusterVSANPreferredFaultDomainInfo)ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Test if a host is a witness host in its vSAN cluster
      /// </summary>
      /// <param name="host">host</param>
      public bool VSANVcIsWitnessHost(EvteTo.Vim.ManagedObjectReference host)
      {
         // Takes a single host reference rather than a cluster, and both bindings serve it.
         if (IsVsanNamespace) {
            VsanApi.VSANVcIsWitnessHostRequestType requestMessage = new VsanApi.VSANVcIsWitnessHostRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.host = (VsanApi.ManagedObjectReference)ToBindingType(host);
            // The reply is a bool, so it is returned as is; only object results go through
            // ToViewType.
            bool retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcIsWitnessHost(new VsanApi.VSANVcIsWitnessHostRequest(requestMessage)).VSANVcIsWitnessHostResponse.returnval;
            return retVal;
         }  else {
            // Mirror of the VsanApi branch; the bool result is again returned unconverted.
            VsanApi_650.VSANVcIsWitnessHostRequestType requestMessage = new VsanApi_650.VSANVcIsWitnessHostRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.host = (VsanApi_650.ManagedObjectReference)ToBindingType(host);
            bool retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcIsWitnessHost(new VsanApi_650.VSANVcIsWitnessHostRequest(requestMessage)).VSANVcIsWitnessHostResponse.returnval;
            return retVal;
         }
       
      }

      /// <summary>
      /// The effective capacity of the cluster, as space usage with the given storage policies
      /// (null for the cluster's own). Only the VsanApi binding serves it.
      /// </summary>
      public VsanSpaceUsage[] VsanVcDiskManagementSystemGetEffectiveCapacity(EvteTo.Vim.ManagedObjectReference cluster, VirtualMachineProfileSpec[] storagePolicies)
      {
         // No version gate: the binding check alone decides, and callers on the VsanApi_650
         // binding get NotSupportedException.
         if (IsVsanNamespace) {
            VsanApi.VsanVcDiskManagementSystemGetEffectiveCapacityRequestType requestMessage = new VsanApi.VsanVcDiskManagementSystemGetEffectiveCapacityRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // storagePolicies is converted as one array and cast to the binding's array type.
            requestMessage.storagePolicies = (VsanApi.VirtualMachineProfileSpec[])ToBindingType(storagePolicies);
            // Array results are read from the response's Response1 member rather than from a
            // returnval field.
            VsanApi.VsanSpaceUsage[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcDiskManagementSystemGetEffectiveCapacity(new VsanApi.VsanVcDiskManagementSystemGetEffectiveCapacityRequest(requestMessage)).VsanVcDiskManagementSystemGetEffectiveCapacityResponse1;
            return (VsanSpaceUsage[])ToViewType(retVal);
         }
         // Reached only when IsVsanNamespace is false.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Get witness hosts
      /// </summary>
      /// <param name="cluster">vSAN stretched cluster</param>
      public VimClusterVSANWitnessHostInfo[] VSANVcGetWitnessHosts(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // Both bindings serve this read; the reply is an array of witness host info converted
         // back as a whole.
         if (IsVsanNamespace) {
            VsanApi.VSANVcGetWitnessHostsRequestType requestMessage = new VsanApi.VSANVcGetWitnessHostsRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // As with other array results, the value is taken from the response's Response1
            // member.
            VsanApi.VimClusterVSANWitnessHostInfo[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcGetWitnessHosts(new VsanApi.VSANVcGetWitnessHostsRequest(requestMessage)).VSANVcGetWitnessHostsResponse1;
            return (VimClusterVSANWitnessHostInfo[])ToViewType(retVal);
         }  else {
            // Mirror of the VsanApi branch in VsanApi_650 types.
            VsanApi_650.VSANVcGetWitnessHostsRequestType requestMessage = new VsanApi_650.VSANVcGetWitnessHostsRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            VsanApi_650.VimClusterVSANWitnessHostInfo[] retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcGetWitnessHosts(new VsanApi_650.VSANVcGetWitnessHostsRequest(requestMessage)).VSANVcGetWitnessHostsResponse1;
            return (VimClusterVSANWitnessHostInfo[])ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Methods to manage stretched cluster from Virtual Center. Stretched cluster managed by virtual center is experimental method available only on vSAN 6.5. These methods are not available in vSAN 6.6.
      /// </summary>
      /// <param name="cluster">cluster</param>
      /// <param name="verifyAllConnected">verifyAllConnected</param>
      public VimClusterVSANStretchedClusterCapability[] VSANVcRetrieveStretchedClusterVcCapability(EvteTo.Vim.ManagedObjectReference cluster, Nullable<bool> verifyAllConnected)
      {
         // Both bindings serve this call; verifyAllConnected is optional and handled like
         // metadataMode in VSANVcAddWitnessHost.
         if (IsVsanNamespace) {
            VsanApi.VSANVcRetrieveStretchedClusterVcCapabilityRequestType requestMessage = new VsanApi.VSANVcRetrieveStretchedClusterVcCapabilityRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // A null verifyAllConnected becomes false with verifyAllConnectedSpecified false, so
            // the element is left out; true or false is sent with the flag set.
            requestMessage.verifyAllConnected = verifyAllConnected.GetValueOrDefault();
            requestMessage.verifyAllConnectedSpecified = verifyAllConnected.HasValue;
            // The capability array comes from the response's Response1 member and is converted as
            // a whole.
            VsanApi.VimClusterVSANStretchedClusterCapability[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANVcRetrieveStretchedClusterVcCapability(new VsanApi.VSANVcRetrieveStretchedClusterVcCapabilityRequest(requestMessage)).VSANVcRetrieveStretchedClusterVcCapabilityResponse1;
            return (VimClusterVSANStretchedClusterCapability[])ToViewType(retVal);
         }  else {
            // Mirror of the VsanApi branch; the optional flag is mapped the same way on this
            // binding.
            VsanApi_650.VSANVcRetrieveStretchedClusterVcCapabilityRequestType requestMessage = new VsanApi_650.VSANVcRetrieveStretchedClusterVcCapabilityRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestMessage.verifyAllConnected = verifyAllConnected.GetValueOrDefault();
            requestMessage.verifyAllConnectedSpecified = verifyAllConnected.HasValue;
            VsanApi_650.VimClusterVSANStretchedClusterCapability[] retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANVcRetrieveStretchedClusterVcCapability(new VsanApi_650.VSANVcRetrieveStretchedClusterVcCapabilityRequest(requestMessage)).VSANVcRetrieveStretchedClusterVcCapabilityResponse1;
            return (VimClusterVSANStretchedClusterCapability[])ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Check if the given hosts are witness virtual appliances.
      /// </summary>
      /// <param name="hosts">hosts</param>
      public VsanHostVirtualApplianceInfo[] VSANIsWitnessVirtualAppliance(EvteTo.Vim.ManagedObjectReference[] hosts)
      {
         // Takes several hosts in one call and sends them as one converted array; the reply is an
         // array of VsanHostVirtualApplianceInfo.
         if (IsVsanNamespace) {
            VsanApi.VSANIsWitnessVirtualApplianceRequestType requestMessage = new VsanApi.VSANIsWitnessVirtualApplianceRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The whole hosts array goes through ToBindingType in one step and is cast to the
            // binding's array type.
            requestMessage.hosts = (VsanApi.ManagedObjectReference[])ToBindingType(hosts);
            VsanApi.VsanHostVirtualApplianceInfo[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VSANIsWitnessVirtualAppliance(new VsanApi.VSANIsWitnessVirtualApplianceRequest(requestMessage)).VSANIsWitnessVirtualApplianceResponse1;
            return (VsanHostVirtualApplianceInfo[])ToViewType(retVal);
         }  else {
            // Mirror of the VsanApi branch in VsanApi_650 types.
            VsanApi_650.VSANIsWitnessVirtualApplianceRequestType requestMessage = new VsanApi_650.VSANIsWitnessVirtualApplianceRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.hosts = (VsanApi_650.ManagedObjectReference[])ToBindingType(hosts);
            VsanApi_650.VsanHostVirtualApplianceInfo[] retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VSANIsWitnessVirtualAppliance(new VsanApi_650.VSANIsWitnessVirtualApplianceRequest(requestMessage)).VSANIsWitnessVirtualApplianceResponse1;
            return (VsanHostVirtualApplianceInfo[])ToViewType(retVal);
         }
       
      }

      /// <summary>
      /// Check if a shared witness host could support a series of robo clusters in terms of compatibility.
      /// <para>References:</para>
      /// <list type="number">
      /// <item><description>EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem.QuerySharedWitnessCompatibility(EvteTo.Vim.ManagedObjectReference,EvteTo.Vim.ManagedObjectReference[])</description></item>
      /// </list>
      /// </summary>
      /// <param name="sharedWitnessHost">sharedWitnessHost</param>
      /// <param name="roboClusters">roboClusters</param>
      public VSANSharedWitnessCompatibilityResult QuerySharedWitnessCompatibility(EvteTo.Vim.ManagedObjectReference sharedWitnessHost, EvteTo.Vim.ManagedObjectReference[] roboClusters)
      {
         // Five versions are refused one by one: 7.0.0, 6.7.1, 6.7.0, 6.6.1 and 6.6. Any other
         // Client.ApiVersion string passes on to the binding check below.
         if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         // Only the VsanApi binding serves this call; on VsanApi_650 control reaches the final
         // throw.
         if (IsVsanNamespace) {
            VsanApi.QuerySharedWitnessCompatibilityRequestType requestMessage = new VsanApi.QuerySharedWitnessCompatibilityRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.sharedWitnessHost = (VsanApi.ManagedObjectReference)ToBindingType(sharedWitnessHost);
            // roboClusters is converted as one array of references, next to the single
            // sharedWitnessHost reference.
            requestMessage.roboClusters = (VsanApi.ManagedObjectReference[])ToBindingType(roboClusters);
            // A single compatibility result is read from returnval, not from a Response1 member.
            VsanApi.VSANSharedWitnessCompatibilityResult retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).QuerySharedWitnessCompatibility(new VsanApi.QuerySharedWitnessCompatibilityRequest(requestMessage)).QuerySharedWitnessCompatibilityResponse.returnval;
            return (VSANSharedWitnessCompatibilityResult)ToViewType(retVal);
         }

         // Reached when the version passed the gates but IsVsanNamespace is false.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Collect vSAN cluster information associated with a vSAN stretched cluster shared witness host.
      /// <para>References:</para>
      /// <list type="number">
      /// <item><description>EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem.QuerySharedWitnessClusterInfo(EvteTo.Vim.ManagedObjectReference)</description></item>
      /// </list>
      /// </summary>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="skipComponentsCount">skipComponentsCount</param>
      public ClusterRuntimeInfo[] QuerySharedWitnessClusterInfo(EvteTo.Vim.ManagedObjectReference witnessHost, Nullable<bool> skipComponentsCount)
      {
         // Same five-version gate as QuerySharedWitnessCompatibility, checked in the same order
         // before the binding check.
         if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         // Only the VsanApi binding serves this call.
         if (IsVsanNamespace) {
            VsanApi.QuerySharedWitnessClusterInfoRequestType requestMessage = new VsanApi.QuerySharedWitnessClusterInfoRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.witnessHost = (VsanApi.ManagedObjectReference)ToBindingType(witnessHost);
            // A null skipComponentsCount becomes false with skipComponentsCountSpecified false, so
            // the element is left out of the request instead of being sent as false.
            requestMessage.skipComponentsCount = skipComponentsCount.GetValueOrDefault();
            requestMessage.skipComponentsCountSpecified = skipComponentsCount.HasValue;
            // The array of cluster runtime info comes from the response's Response1 member.
            VsanApi.ClusterRuntimeInfo[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).QuerySharedWitnessClusterInfo(new VsanApi.QuerySharedWitnessClusterInfoRequest(requestMessage)).QuerySharedWitnessClusterInfoResponse1;
            return (ClusterRuntimeInfo[])ToViewType(retVal);
         }

         // Reached when IsVsanNamespace is false after all version gates passed.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Replace witness host for a set of stretched clusters.
      /// <para>References:</para>
      /// <list type="number">
      /// <item><description>EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem.VsanVcReplaceWitnessHostForClusters(EvteTo.Vsan.Views.VsanVcStretchedClusterConfigSpec)</description></item>
      /// </list>
      /// </summary>
      /// <param name="configSpec">configSpec</param>
      public EvteTo.Vim.ManagedObjectReference VsanVcReplaceWitnessHostForClusters(VsanVcStretchedClusterConfigSpec configSpec)
      {
         // Same five-version gate as the shared-witness queries; only exact matches are refused.
         if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         // Only the VsanApi binding serves this call.
         if (IsVsanNamespace) {
            VsanApi.VsanVcReplaceWitnessHostForClustersRequestType requestMessage = new VsanApi.VsanVcReplaceWitnessHostForClustersRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // configSpec carries the whole request and is converted in one step; no separate
            // cluster or host argument is sent.
            requestMessage.configSpec = (VsanApi.VsanVcStretchedClusterConfigSpec)ToBindingType(configSpec);
            // The returned reference is read from returnval and mapped back in the next line.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcReplaceWitnessHostForClusters(new VsanApi.VsanVcReplaceWitnessHostForClustersRequest(requestMessage)).VsanVcReplaceWitnessHostForClustersResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }

         // Reached when IsVsanNamespace is false after all version gates passed.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Add witness host for a group of stretched clusters.
      /// <para>References:</para>
      /// <list type="number">
      /// <item><description>EvteTo.Vsan.Views.VimClusterVsanVcStretchedClusterSystem.VsanVcAddWitnessHostForClusters(EvteTo.Vsan.Views.VsanVcStretchedClusterConfigSpec)</description></item>
      /// </list>
      /// </summary>
      /// <param name="configSpec">configSpec</param>
      public EvteTo.Vim.ManagedObjectReference VsanVcAddWitnessHostForClusters(VsanVcStretchedClusterConfigSpec configSpec)
      {
         // Same five-version gate as VsanVcReplaceWitnessHostForClusters, whose request layout
         // this method shares.
         if (Client.ApiVersion == "7.0.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         // Only the VsanApi binding serves this call.
         if (IsVsanNamespace) {
            VsanApi.VsanVcAddWitnessHostForClustersRequestType requestMessage = new VsanApi.VsanVcAddWitnessHostForClustersRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // As in the replace call, configSpec alone describes the work and is converted in one
            // step.
            requestMessage.configSpec = (VsanApi.VsanVcStretchedClusterConfigSpec)ToBindingType(configSpec);
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVcAddWitnessHostForClusters(new VsanApi.VsanVcAddWitnessHostForClustersRequest(requestMessage)).VsanVcAddWitnessHostForClustersResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(retVal);
         }

         // Reached when IsVsanNamespace is false after all version gates passed.
         throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <param name="cluster">cluster</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="diskMapping">diskMapping</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcAddWitnessHost(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.ManagedObjectReference witnessHost, string preferredFd, EvteTo.Vim.VsanHostDiskMapping diskMapping)
      {
         // Passes default(Nullable<bool>), which is null, so the full overload leaves metadataMode
         // out of the request; storagePoolSpec gets its type's default. The full overload's
         // version gate and binding check still apply.
         return VSANVcAddWitnessHost(cluster, witnessHost, preferredFd, diskMapping, default(Nullable<bool>), default(VsanAddStoragePoolDiskSpec));
      }

      /// <param name="cluster">cluster</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="diskMapping">diskMapping</param>
      /// <param name="metadataMode">metadataMode</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcAddWitnessHost(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.ManagedObjectReference witnessHost, string preferredFd, EvteTo.Vim.VsanHostDiskMapping diskMapping, Nullable<bool> metadataMode)
      {
         // Keeps the caller's metadataMode and fills only storagePoolSpec with its type's default
         // before forwarding.
         return VSANVcAddWitnessHost(cluster, witnessHost, preferredFd, diskMapping, metadataMode, default(VsanAddStoragePoolDiskSpec));
      }

      /// <param name="cluster">cluster</param>
      /// <param name="faultDomainConfig">faultDomainConfig</param>
      /// <param name="witnessHost">witnessHost</param>
      /// <param name="preferredFd">preferredFd</param>
      /// <param name="diskMapping">diskMapping</param>
      public EvteTo.Vim.ManagedObjectReference VSANVcConvertToStretchedCluster(EvteTo.Vim.ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, EvteTo.Vim.ManagedObjectReference witnessHost, string preferredFd, EvteTo.Vim.VsanHostDiskMapping diskMapping)
      {
         // Fills storagePoolSpec with its type's default; the full overload serves both bindings,
         // and on VsanApi_650 that field is not sent in any case.
         return VSANVcConvertToStretchedCluster(cluster, faultDomainConfig, witnessHost, preferredFd, diskMapping, default(VsanAddStoragePoolDiskSpec));
      }

      /// <param name="witnessHost">witnessHost</param>
      public ClusterRuntimeInfo[] QuerySharedWitnessClusterInfo(EvteTo.Vim.ManagedObjectReference witnessHost)
      {
         // Passes null for skipComponentsCount, so the full overload leaves that element out; the
         // five-version gate and the VsanApi-only restriction still apply.
         return QuerySharedWitnessClusterInfo(witnessHost, default(Nullable<bool>));
      }
   }


   //--------------------------
   //VsanCapabilitySystem
   //--------------------------

   public class VsanCapabilitySystem : VsanView
   {
      /// <summary>
      /// A separate view with the same base wiring as VimClusterVsanVcStretchedClusterSystem; its
      /// one method follows the same two-binding pattern.
      /// </summary>
      public VsanCapabilitySystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
         : base(vsanClient, moRef)
      {
      }


      /// <summary>
      /// Get the vSAN capabilities per target
      /// </summary>
      /// <param name="targets">targets</param>
      public VsanCapability[] VsanGetCapabilities(EvteTo.Vim.ManagedObjectReference[] targets)
      {
         // Both bindings serve this call, with no version gate.
         if (IsVsanNamespace) {
            VsanApi.VsanGetCapabilitiesRequestType requestMessage = new VsanApi.VsanGetCapabilitiesRequestType();
            requestMessage._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // targets is converted as one array of references and cast to the binding's array
            // type.
            requestMessage.targets = (VsanApi.ManagedObjectReference[])ToBindingType(targets);
            // The capability array comes from the response's Response1 member and is mapped back
            // as a whole.
            VsanApi.VsanCapability[] retVal = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetCapabilities(new VsanApi.VsanGetCapabilitiesRequest(requestMessage)).VsanGetCapabilitiesResponse1;
            return (VsanCapability[])ToViewType(retVal);
         }  else {
            // Mirror of the VsanApi branch in VsanApi_650 types.
            VsanApi_650.VsanGetCapabilitiesRequestType requestMessage = new VsanApi_650.VsanGetCapabilitiesRequestType();
            requestMessage._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            requestMessage.targets = (VsanApi_650.ManagedObjectReference[])ToBindingType(targets);
            VsanApi_650.VsanCapability[] retVal = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanGetCapabilities(new VsanApi_650.VsanGetCapabilitiesRequest(requestMessage)).VsanGetCapabilitiesResponse1;
            return (VsanCapability[])ToViewType(retVal);
         }
       
      }
   }
}
