/*
 * Exposes the vSAN cluster health checks as typed methods on one managed object. Each method
 * copies its arguments into a generated request object and converts this object's managed object
 * reference with ToBindingType. It then calls the matching operation on ServiceProxy cast to a
 * port type, and converts the returned binding value back with ToViewType. Every method has two
 * branches chosen by IsVsanNamespace, one using the VsanApi types and one using VsanApi_650. The
 * request, reference cast and port type cast inside a branch all come from the same namespace. The
 * branches differ only where the VsanApi branch sets a field that the VsanApi_650 branch leaves
 * unset.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   /// <summary>
   /// Class representing vim.cluster.VsanClusterHealthSystem.
   /// </summary>
   public class VsanClusterHealthSystem: VsanView
   {
      /// <summary>
      /// Initializes new instance of the VsanClusterHealthSystem class.
      /// </summary>
      /// <param name="vsanClient">API access.</param>
      /// <param name="moRef">Managed object reference.</param>
      public VsanClusterHealthSystem(VsanClient vsanClient, ManagedObjectReference moRef)
          : base(vsanClient, moRef)
      {
      }

      /// <summary>
      /// Verifies vSAN cluster network settings by checking for overlap of IP subnets across the vSAN cluster.
      /// </summary>
      public VsanClusterNetworkHealthResult VsanQueryVerifyClusterNetworkSettings(
          string[] hosts,
          string esxRootPassword)
      {
         // True selects the VsanApi request, reference and port types. False selects the
         // VsanApi_650 equivalents for the same operation.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryVerifyClusterNetworkSettingsRequestType();
            // _this aims the call at this object's reference, converted to the branch namespace's
            // own ManagedObjectReference type. A reference of the other namespace's type would
            // fail this cast.
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // hosts and esxRootPassword are copied through unchanged, with no null or empty check
            // here.
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            // The generated operation takes a wrapper around the request type. It returns a
            // wrapper whose inner response object carries the result in returnval.
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryVerifyClusterNetworkSettings(
                new VsanApi.VsanQueryVerifyClusterNetworkSettingsRequest(request));
            var result = response.VsanQueryVerifyClusterNetworkSettingsResponse.returnval;
            // ToViewType maps the binding result to the view model, and the cast expects a
            // VsanClusterNetworkHealthResult.
            return (VsanClusterNetworkHealthResult)ToViewType(result);
         }
         else
         {
            // This branch builds the same three-field request from the VsanApi_650 types and calls
            // the VsanApi_650 port type.
            var request = new VsanApi_650.VsanQueryVerifyClusterNetworkSettingsRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryVerifyClusterNetworkSettings(
                new VsanApi_650.VsanQueryVerifyClusterNetworkSettingsRequest(request));
            var result = response.VsanQueryVerifyClusterNetworkSettingsResponse.returnval;
            return (VsanClusterNetworkHealthResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Verify vSAN cluster's capabilities to consume resources.
      /// </summary>
      public VsanClusterLimitHealthResult VsanQueryClusterCheckLimits(
          string[] hosts,
          string esxRootPassword)
      {
         // Same request, call and conversion steps as the network settings check; only the
         // operation and the VsanClusterLimitHealthResult type change.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterCheckLimitsRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCheckLimits(
                new VsanApi.VsanQueryClusterCheckLimitsRequest(request));
            var result = response.VsanQueryClusterCheckLimitsResponse.returnval;
            return (VsanClusterLimitHealthResult)ToViewType(result);
         }
         else
         {
            // The VsanApi_650 request carries the same hosts and password fields as the VsanApi
            // one.
            var request = new VsanApi_650.VsanQueryClusterCheckLimitsRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCheckLimits(
                new VsanApi_650.VsanQueryClusterCheckLimitsRequest(request));
            var result = response.VsanQueryClusterCheckLimitsResponse.returnval;
            return (VsanClusterLimitHealthResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Returns the physical disk health summary of the cluster.
      /// </summary>
      public VsanPhysicalDiskHealthSummary[] VsanQueryClusterPhysicalDiskHealthSummary(
          string[] hosts,
          string esxRootPassword)
      {
         // Returns an array rather than a single result object. The namespace split works the same
         // way as in the checks above.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterPhysicalDiskHealthSummaryRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterPhysicalDiskHealthSummary(
                new VsanApi.VsanQueryClusterPhysicalDiskHealthSummaryRequest(request));
            // This operation's response wrapper exposes the result array directly as
            // VsanQueryClusterPhysicalDiskHealthSummaryResponse1, not through a returnval
            // property.
            var result = response.VsanQueryClusterPhysicalDiskHealthSummaryResponse1;
            // The whole binding array is converted in one ToViewType call and cast to the view
            // array type.
            return (VsanPhysicalDiskHealthSummary[])ToViewType(result);
         }
         else
         {
            var request = new VsanApi_650.VsanQueryClusterPhysicalDiskHealthSummaryRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterPhysicalDiskHealthSummary(
                new VsanApi_650.VsanQueryClusterPhysicalDiskHealthSummaryRequest(request));
            // Reads the same directly exposed array property on the VsanApi_650 response.
            var result = response.VsanQueryClusterPhysicalDiskHealthSummaryResponse1;
            return (VsanPhysicalDiskHealthSummary[])ToViewType(result);
         }
      }

      /// <summary>
      /// Check if vSAN advanced configurations are synced.
      /// </summary>
      public VsanClusterAdvCfgSyncResult[] VsanQueryClusterAdvCfgSync(
          string[] hosts,
          string esxRootPassword,
          string[] options)
      {
         // Besides hosts and password, this check takes an options array. Only the VsanApi branch
         // forwards it.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterAdvCfgSyncRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            // options is set only here. The VsanApi_650 request below is sent without it, so the
            // argument has no effect when IsVsanNamespace is false.
            request.options = options;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterAdvCfgSync(
                new VsanApi.VsanQueryClusterAdvCfgSyncRequest(request));
            // Like the disk summary, the result array comes straight from
            // VsanQueryClusterAdvCfgSyncResponse1.
            var result = response.VsanQueryClusterAdvCfgSyncResponse1;
            return (VsanClusterAdvCfgSyncResult[])ToViewType(result);
         }
         else
         {
            var request = new VsanApi_650.VsanQueryClusterAdvCfgSyncRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            // No options field is assigned on this request, unlike the VsanApi branch above.
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterAdvCfgSync(
                new VsanApi_650.VsanQueryClusterAdvCfgSyncRequest(request));
            var result = response.VsanQueryClusterAdvCfgSyncResponse1;
            return (VsanClusterAdvCfgSyncResult[])ToViewType(result);
         }
      }

      /// <summary>
      /// Purpose: Create and delete test VMs to ensure Virtual SAN cluster functions as expected.
      /// </summary>
      public VsanClusterCreateVmHealthTestResult VsanQueryClusterCreateVmHealthTest(
          string[] hosts,
          string esxRootPassword,
          int timeout)
      {
         // timeout is a plain int, so both branches always send it, even when it is 0.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterCreateVmHealthTestRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.timeout = timeout;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCreateVmHealthTest(
                new VsanApi.VsanQueryClusterCreateVmHealthTestRequest(request));
            var result = response.VsanQueryClusterCreateVmHealthTestResponse.returnval;
            return (VsanClusterCreateVmHealthTestResult)ToViewType(result);
         }
         else
         {
            // Carries the same four fields, including timeout, as the VsanApi branch.
            var request = new VsanApi_650.VsanQueryClusterCreateVmHealthTestRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.timeout = timeout;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCreateVmHealthTest(
                new VsanApi_650.VsanQueryClusterCreateVmHealthTestRequest(request));
            var result = response.VsanQueryClusterCreateVmHealthTestResponse.returnval;
            return (VsanClusterCreateVmHealthTestResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Performs a network performance test between hosts in the vSAN cluster.
      /// </summary>
      public VsanClusterNetworkLoadTestResult VsanQueryClusterNetworkPerfTest(
          string[] hosts,
          string esxRootPassword,
          bool multicast)
      {
         // Passing null for durationSec makes the request omit the duration in the VsanApi branch;
         // the VsanApi_650 branch never sends one.
         return VsanQueryClusterNetworkPerfTest(hosts, esxRootPassword, multicast, null);
      }

      /// <summary>
      /// Performs a network performance test between hosts in the vSAN cluster.
      /// </summary>
      public VsanClusterNetworkLoadTestResult VsanQueryClusterNetworkPerfTest(
          string[] hosts,
          string esxRootPassword,
          bool multicast,
          int? durationSec)
      {
         // Only the VsanApi branch can carry a duration. The multicast flag is sent in both
         // branches.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterNetworkPerfTestRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.multicast = multicast;
            // The ?? operator fills the non-nullable field. A null argument gives 0 with
            // durationSecSpecified false, while 30 gives 30 with it true.
            request.durationSec = durationSec ?? 0;
            // Under the Specified-field convention of the generated serializer types, a false flag
            // leaves durationSec out of the message, so the placeholder 0 is not sent.
            request.durationSecSpecified = durationSec.HasValue;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterNetworkPerfTest(
                new VsanApi.VsanQueryClusterNetworkPerfTestRequest(request));
            var result = response.VsanQueryClusterNetworkPerfTestResponse.returnval;
            return (VsanClusterNetworkLoadTestResult)ToViewType(result);
         }
         else
         {
            // This branch assigns no duration, so durationSec is ignored for VsanApi_650 whatever
            // its value.
            var request = new VsanApi_650.VsanQueryClusterNetworkPerfTestRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.multicast = multicast;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterNetworkPerfTest(
                new VsanApi_650.VsanQueryClusterNetworkPerfTestRequest(request));
            var result = response.VsanQueryClusterNetworkPerfTestResponse.returnval;
            return (VsanClusterNetworkLoadTestResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Performs a packet capture on the Virtual SAN network on each host in the Virtual SAN cluster.
      /// </summary>
      public VsanVsanClusterPcapResult VsanQueryClusterCaptureVsanPcap(
          string[] hosts,
          string esxRootPassword,
          int duration,
          VsanClusterHostVmknicMapping[] vmknic,
          bool? includeRawPcap,
          bool? includeIgmp,
          string[] cmmdsMsgTypeFilter,
          int[] cmmdsPorts,
          string clusterUuid)
      {
         // Both branches map the same nine arguments. The nullable booleans use
         // value-plus-Specified pairs, and the vmknic array is converted to binding types.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterCaptureVsanPcapRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.duration = duration;
            // The view-side vmknic array is converted as a whole to the branch namespace's
            // VsanClusterHostVmknicMapping array.
            request.vmknic = (VsanApi.VsanClusterHostVmknicMapping[])ToBindingType(vmknic);
            // Each nullable flag becomes a value plus a Specified flag. Null gives false with
            // Specified false, so it is left out; false and true are sent with Specified true.
            request.includeRawPcap = includeRawPcap ?? false;
            request.includeRawPcapSpecified = includeRawPcap.HasValue;
            request.includeIgmp = includeIgmp ?? false;
            request.includeIgmpSpecified = includeIgmp.HasValue;
            // The message-type filter, port list and cluster UUID are copied as given, with no
            // null or empty check.
            request.cmmdsMsgTypeFilter = cmmdsMsgTypeFilter;
            request.cmmdsPorts = cmmdsPorts;
            request.clusterUuid = clusterUuid;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCaptureVsanPcap(
                new VsanApi.VsanQueryClusterCaptureVsanPcapRequest(request));
            var result = response.VsanQueryClusterCaptureVsanPcapResponse.returnval;
            return (VsanVsanClusterPcapResult)ToViewType(result);
         }
         else
         {
            // Same field mapping for VsanApi_650, including both Specified flags, so this call
            // behaves the same on either namespace.
            var request = new VsanApi_650.VsanQueryClusterCaptureVsanPcapRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.duration = duration;
            // vmknic is converted to the VsanApi_650 mapping array type, matching this branch's
            // request.
            request.vmknic = (VsanApi_650.VsanClusterHostVmknicMapping[])ToBindingType(vmknic);
            request.includeRawPcap = includeRawPcap ?? false;
            request.includeRawPcapSpecified = includeRawPcap.HasValue;
            request.includeIgmp = includeIgmp ?? false;
            request.includeIgmpSpecified = includeIgmp.HasValue;
            request.cmmdsMsgTypeFilter = cmmdsMsgTypeFilter;
            request.cmmdsPorts = cmmdsPorts;
            request.clusterUuid = clusterUuid;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterCaptureVsanPcap(
                new VsanApi_650.VsanQueryClusterCaptureVsanPcapRequest(request));
            var result = response.VsanQueryClusterCaptureVsanPcapResponse.returnval;
            return (VsanVsanClusterPcapResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Returns health system versions (VC, ESX).
      /// </summary>
      public VsanClusterHealthSystemVersionResult VsanQueryClusterHealthSystemVersions(
          string[] hosts,
          string esxRootPassword)
      {
         // Returns the health system versions through the same two-branch request, call and
         // conversion steps.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanQueryClusterHealthSystemVersionsRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterHealthSystemVersions(
                new VsanApi.VsanQueryClusterHealthSystemVersionsRequest(request));
            var result = response.VsanQueryClusterHealthSystemVersionsResponse.returnval;
            return (VsanClusterHealthSystemVersionResult)ToViewType(result);
         }
         else
         {
            // The VsanApi_650 request carries only the reference, hosts and password.
            var request = new VsanApi_650.VsanQueryClusterHealthSystemVersionsRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanQueryClusterHealthSystemVersions(
                new VsanApi_650.VsanQueryClusterHealthSystemVersionsRequest(request));
            var result = response.VsanQueryClusterHealthSystemVersionsResponse.returnval;
            return (VsanClusterHealthSystemVersionResult)ToViewType(result);
         }
      }

      /// <summary>
      /// To check if CLOMD is alive on all hosts in the cluster.
      /// </summary>
      public VsanClusterClomdLivenessResult VsanCheckClusterClomdLiveness(
          string[] hosts,
          string esxRootPassword)
      {
         // Same pattern, returning a VsanClusterClomdLivenessResult from the returnval of the
         // operation's response.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanCheckClusterClomdLivenessRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanCheckClusterClomdLiveness(
                new VsanApi.VsanCheckClusterClomdLivenessRequest(request));
            var result = response.VsanCheckClusterClomdLivenessResponse.returnval;
            return (VsanClusterClomdLivenessResult)ToViewType(result);
         }
         else
         {
            // Same field copying as the VsanApi branch, using VsanApi_650 types.
            var request = new VsanApi_650.VsanCheckClusterClomdLivenessRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanCheckClusterClomdLiveness(
                new VsanApi_650.VsanCheckClusterClomdLivenessRequest(request));
            var result = response.VsanCheckClusterClomdLivenessResponse.returnval;
            return (VsanClusterClomdLivenessResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Repairs immediate objects.
      /// </summary>
      public VsanClusterHealthSystemObjectsRepairResult VsanRepairClusterImmediateObjects(
          string[] hosts,
          string esxRootPassword,
          string[] uuids)
      {
         // Sends a uuids array alongside hosts and password, and both branches forward it.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanRepairClusterImmediateObjectsRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            // uuids is passed through as given; an empty or null array is not checked here.
            request.uuids = uuids;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanRepairClusterImmediateObjects(
                new VsanApi.VsanRepairClusterImmediateObjectsRequest(request));
            var result = response.VsanRepairClusterImmediateObjectsResponse.returnval;
            return (VsanClusterHealthSystemObjectsRepairResult)ToViewType(result);
         }
         else
         {
            // Unlike the options and duration cases, this branch sets uuids just as the VsanApi
            // branch does.
            var request = new VsanApi_650.VsanRepairClusterImmediateObjectsRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            request.uuids = uuids;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanRepairClusterImmediateObjects(
                new VsanApi_650.VsanRepairClusterImmediateObjectsRequest(request));
            var result = response.VsanRepairClusterImmediateObjectsResponse.returnval;
            return (VsanClusterHealthSystemObjectsRepairResult)ToViewType(result);
         }
      }

      /// <summary>
      /// Returns HCL related info.
      /// </summary>
      public VsanClusterHclInfo VsanClusterGetHclInfo(
          string[] hosts,
          string esxRootPassword)
      {
         // Uses the same two-branch steps and converts the returnval to VsanClusterHclInfo.
         if (IsVsanNamespace)
         {
            var request = new VsanApi.VsanClusterGetHclInfoRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanClusterGetHclInfo(
               new VsanApi.VsanClusterGetHclInfoRequest(request));
            var result = response.VsanClusterGetHclInfoResponse.returnval;
            return (VsanClusterHclInfo)ToViewType(result);
         }
         else
         {
            // Builds the HCL request from VsanApi_650 types with the same fields as the VsanApi
            // branch.
            var request = new VsanApi_650.VsanClusterGetHclInfoRequestType();
            request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(this.MoRef);
            request.hosts = hosts;
            request.esxRootPassword = esxRootPassword;
            var response = ((VsanApi_650.VsanhealthPortType)this.ServiceProxy).VsanClusterGetHclInfo(
               new VsanApi_650.VsanClusterGetHclInfoRequest(request));
            var result = response.VsanClusterGetHclInfoResponse.returnval;
            return (VsanClusterHclInfo)ToViewType(result);
         }
      }
   }
}
