/*
 * Turns object-level operations on a cluster into typed calls on the object named by MoRef. Every
 * method follows the same path. It builds a request, sets _this to MoRef and fills in the
 * arguments converted by ToBindingType. It then sends the request through ServiceProxy cast to a
 * port type and maps the reply back with ToViewType. IsVsanNamespace picks between the VsanApi and
 * VsanApi_650 binding sets for the policy, information and identity calls. The other calls first
 * reject a list of exact ApiVersion strings and then throw NotSupportedException unless
 * IsVsanNamespace is true.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   public class VsanObjectSystem : VsanView
   {
      public VsanObjectSystem(VsanClient vsanClient, ManagedObjectReference moRef)
         : base(vsanClient, moRef) { }

      /// <summary>
      /// Applies a profile to one object named by its UUID. The UUID string goes into the request
      /// unconverted, and the bool in returnval is returned without ToViewType. The two branches
      /// build the same request and differ only in binding namespace.
      /// </summary>
      public bool VosSetVsanObjectPolicy(ManagedObjectReference cluster, string vsanObjectUuid, VirtualMachineProfileSpec profile)
      {
         // The port-type cast on the call line must match the branch taken. If ServiceProxy does
         // not implement that VsanhealthPortType, the cast throws InvalidCastException before
         // anything is sent.
         if (IsVsanNamespace)
         {
            VsanApi.VosSetVsanObjectPolicyRequestType requestType = new VsanApi.VosSetVsanObjectPolicyRequestType();
            // _this names the object the call runs on: MoRef converted to the binding reference
            // type of this branch.
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestType.vsanObjectUuid = vsanObjectUuid;
            requestType.profile = (VsanApi.VirtualMachineProfileSpec)ToBindingType(profile);
            VsanApi.VosSetVsanObjectPolicyRequest request = new VsanApi.VosSetVsanObjectPolicyRequest(requestType);
            bool result = ((VsanApi.VsanhealthPortType)ServiceProxy).VosSetVsanObjectPolicy(request).VosSetVsanObjectPolicyResponse.returnval;
            return result;
         }
         else
         {
            VsanApi_650.VosSetVsanObjectPolicyRequestType requestType = new VsanApi_650.VosSetVsanObjectPolicyRequestType();
            requestType._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestType.vsanObjectUuid = vsanObjectUuid;
            requestType.profile = (VsanApi_650.VirtualMachineProfileSpec)ToBindingType(profile);
            VsanApi_650.VosSetVsanObjectPolicyRequest request = new VsanApi_650.VosSetVsanObjectPolicyRequest(requestType);
            bool result = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VosSetVsanObjectPolicy(request).VosSetVsanObjectPolicyResponse.returnval;
            return result;
         }
      }

      /// <summary>
      /// Returns information for each query spec. The spec array and the reply array both pass
      /// through the converters, and the result is cast to the view array type. That cast throws
      /// InvalidCastException if ToViewType yields any other type.
      /// </summary>
      public VsanObjectInformation[] VosQueryVsanObjectInformation(ManagedObjectReference cluster, VsanObjectQuerySpec[] vsanObjectQuerySpecs)
      {
         if (IsVsanNamespace)
         {
            VsanApi.VosQueryVsanObjectInformationRequestType requestType = new VsanApi.VosQueryVsanObjectInformationRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestType.vsanObjectQuerySpecs = (VsanApi.VsanObjectQuerySpec[])ToBindingType(vsanObjectQuerySpecs);
            VsanApi.VosQueryVsanObjectInformationRequest request = new VsanApi.VosQueryVsanObjectInformationRequest(requestType);
            // Calls that return arrays read them from the ...Response1 member of the reply
            // wrapper. Calls that return single values read returnval instead.
            VsanApi.VsanObjectInformation[] result = ((VsanApi.VsanhealthPortType)ServiceProxy).VosQueryVsanObjectInformation(request).VosQueryVsanObjectInformationResponse1;
            return ((VsanObjectInformation[])ToViewType(result));
         }
         else
         {
            // The VsanApi_650 path mirrors the VsanApi one field for field, so a change to one
            // branch usually has to be made in the other too.
            VsanApi_650.VosQueryVsanObjectInformationRequestType requestType = new VsanApi_650.VosQueryVsanObjectInformationRequestType();
            requestType._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestType.vsanObjectQuerySpecs = (VsanApi_650.VsanObjectQuerySpec[])ToBindingType(vsanObjectQuerySpecs);
            VsanApi_650.VosQueryVsanObjectInformationRequest request = new VsanApi_650.VosQueryVsanObjectInformationRequest(requestType);
            VsanApi_650.VsanObjectInformation[] result = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VosQueryVsanObjectInformation(request).VosQueryVsanObjectInformationResponse1;
            return ((VsanObjectInformation[])ToViewType(result));
         }
      }

      /// <summary>
      /// Looks up object identities for the given UUIDs and object types; both string arrays are
      /// passed on as they are. Each optional bool? becomes two request fields, a value and a
      /// Specified flag, so a null argument stays distinct from an explicit false.
      /// </summary>
      public VsanObjectIdentityAndHealth VsanQueryObjectIdentities(
         ManagedObjectReference cluster,
         string[] objUuids,
         string[] objTypes,
         bool? includeHealth,
         bool? includeObjIdentity,
         bool? includeSpaceSummary,
         VsanObjIdentityQuerySpec extraQuerySpec)
      {
         if (IsVsanNamespace)
         {
            VsanApi.VsanQueryObjectIdentitiesRequestType requestType = new VsanApi.VsanQueryObjectIdentitiesRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestType.objUuids = objUuids;
            requestType.objTypes = objTypes;
            // Example: includeHealth null sends includeHealth false with includeHealthSpecified
            // false. An explicit false sends false with Specified true, and true sends true with
            // Specified true. The two flags below use the same mapping.
            requestType.includeHealth = (bool)(includeHealth == null ? false : (bool)includeHealth);
            requestType.includeHealthSpecified = (bool)(includeHealth == null ? false : true);
            requestType.includeObjIdentity = (bool)(includeObjIdentity == null ? false : (bool)includeObjIdentity);
            requestType.includeObjIdentitySpecified = (bool)(includeObjIdentity == null ? false : true);
            requestType.includeSpaceSummary = (bool)(includeSpaceSummary == null ? false : (bool)includeSpaceSummary);
            requestType.includeSpaceSummarySpecified = (bool)(includeSpaceSummary == null ? false : true);
            // The six-argument overload at the end always arrives here with extraQuerySpec null.
            requestType.extraQuerySpec = (VsanApi.VsanObjIdentityQuerySpec)ToBindingType(extraQuerySpec);
            VsanApi.VsanQueryObjectIdentitiesRequest request = new VsanApi.VsanQueryObjectIdentitiesRequest(requestType);
            VsanApi.VsanObjectIdentityAndHealth result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryObjectIdentities(request).VsanQueryObjectIdentitiesResponse.returnval;
            return ((VsanObjectIdentityAndHealth)ToViewType(result));
         }
         else
         {
            // This branch sets no extraQuerySpec on the request, so whatever is passed for it is
            // not sent when IsVsanNamespace is false.
            VsanApi_650.VsanQueryObjectIdentitiesRequestType requestType = new VsanApi_650.VsanQueryObjectIdentitiesRequestType();
            requestType._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
            requestType.objUuids = objUuids;
            requestType.objTypes = objTypes;
            requestType.includeHealth = (bool)(includeHealth == null ? false : (bool)includeHealth);
            requestType.includeHealthSpecified = (bool)(includeHealth == null ? false : true);
            requestType.includeObjIdentity = (bool)(includeObjIdentity == null ? false : (bool)includeObjIdentity);
            requestType.includeObjIdentitySpecified = (bool)(includeObjIdentity == null ? false : true);
            requestType.includeSpaceSummary = (bool)(includeSpaceSummary == null ? false : (bool)includeSpaceSummary);
            requestType.includeSpaceSummarySpecified = (bool)(includeSpaceSummary == null ? false : true);
            VsanApi_650.VsanQueryObjectIdentitiesRequest request = new VsanApi_650.VsanQueryObjectIdentitiesRequest(requestType);
            VsanApi_650.VsanObjectIdentityAndHealth result = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanQueryObjectIdentities(request).VsanQueryObjectIdentitiesResponse.returnval;
            return ((VsanObjectIdentityAndHealth)ToViewType(result));
         }
      }

      /// <summary>
      /// Asks for the listed objects to be deleted and returns the reference in the reply's
      /// returnval, mapped to a view type. The optional force flag uses the same
      /// value-plus-Specified pair as the identity query.
      /// </summary>
      public ManagedObjectReference VsanDeleteObjects_Task(ManagedObjectReference cluster, string[] objUuids, bool? force)
      {
         // The version guards compare strings by exact, case-sensitive equality. "6.7.0", "6.6.1"
         // and "6.6" throw here, but a value such as "6.7" goes on to the IsVsanNamespace check.
         // Every guard and the final else throw the same NotSupportedException with the version in
         // its message.
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            VsanApi.VsanDeleteObjectsRequestType requestType = new VsanApi.VsanDeleteObjectsRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestType.objUuids = objUuids;
            // Example: force null sends false with forceSpecified false, while an explicit false
            // sends false with forceSpecified true.
            requestType.force = (bool)(force == null ? false : (bool)force);
            requestType.forceSpecified = (bool)(force == null ? false : true);
            VsanApi.VsanDeleteObjects_TaskRequest request = new VsanApi.VsanDeleteObjects_TaskRequest(requestType);
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanDeleteObjects_Task(request).VsanDeleteObjects_TaskResponse.returnval;
            return ((ManagedObjectReference)ToViewType(result));
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// Takes only the cluster and returns the string array from the reply without ToViewType. It
      /// refuses the same three version strings as the delete call, and refuses any client without
      /// IsVsanNamespace.
      /// </summary>
      public string[] VsanQueryInaccessibleVmSwapObjects(ManagedObjectReference cluster)
      {
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            VsanApi.VsanQueryInaccessibleVmSwapObjectsRequestType requestType = new VsanApi.VsanQueryInaccessibleVmSwapObjectsRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            VsanApi.VsanQueryInaccessibleVmSwapObjectsRequest request = new VsanApi.VsanQueryInaccessibleVmSwapObjectsRequest(requestType);
            string[] result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryInaccessibleVmSwapObjects(request).VsanQueryInaccessibleVmSwapObjectsResponse1;
            return result;
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// Returns a summary of syncing objects selected by syncingObjectFilter, which goes through
      /// ToBindingType. "6.7.1" is refused here as well, so four exact version strings throw before
      /// the IsVsanNamespace check.
      /// </summary>
      public VsanHostVsanObjectSyncQueryResult QuerySyncingVsanObjectsSummary(
         ManagedObjectReference cluster,
         VsanSyncingObjectFilter syncingObjectFilter)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            VsanApi.QuerySyncingVsanObjectsSummaryRequestType requestType = new VsanApi.QuerySyncingVsanObjectsSummaryRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            requestType.syncingObjectFilter = (VsanApi.VsanSyncingObjectFilter)ToBindingType(syncingObjectFilter);
            VsanApi.QuerySyncingVsanObjectsSummaryRequest request = new VsanApi.QuerySyncingVsanObjectsSummaryRequest(requestType);
            // The single result comes from returnval and is cast after ToViewType; a different
            // mapped type would throw InvalidCastException.
            VsanApi.VsanHostVsanObjectSyncQueryResult result = ((VsanApi.VsanhealthPortType)ServiceProxy).QuerySyncingVsanObjectsSummary(request).QuerySyncingVsanObjectsSummaryResponse.returnval;
            return ((VsanHostVsanObjectSyncQueryResult)ToViewType(result));
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// Takes only the cluster and returns the reference in returnval, mapped to a view type.
      /// "7.0.0" joins the refused list, so five version strings throw before the namespace check.
      /// </summary>
      public ManagedObjectReference RelayoutObjects(
         ManagedObjectReference cluster)
      {
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            VsanApi.RelayoutObjectsRequestType requestType = new VsanApi.RelayoutObjectsRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            VsanApi.RelayoutObjectsRequest request = new VsanApi.RelayoutObjectsRequest(requestType);
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType)ServiceProxy).RelayoutObjects(request).RelayoutObjectsResponse.returnval;
            return ((ManagedObjectReference)ToViewType(result));
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// Refuses twelve exact version strings from "6.6" to "9.0.0" before the IsVsanNamespace
      /// check. An ApiVersion equal to none of them, such as "9.0.1", reaches the check. The order
      /// of the guards does not change the outcome, because each throws the same exception.
      /// </summary>
      public VsanObjectPlacement[] VsanQueryPhysicalPlacements(ManagedObjectReference cluster, VsanQueryPhysicalPlacementSpecs specs)
      {
         if (Client.ApiVersion == "9.0.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            VsanApi.VsanQueryPhysicalPlacementsRequestType requestType = new VsanApi.VsanQueryPhysicalPlacementsRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            // specs is one object, not an array, so it takes a single ToBindingType conversion and
            // a single cast.
            requestType.specs = (VsanApi.VsanQueryPhysicalPlacementSpecs)ToBindingType(specs);
            VsanApi.VsanQueryPhysicalPlacementsRequest request = new VsanApi.VsanQueryPhysicalPlacementsRequest(requestType);
            // The placement array comes from the ...Response1 member like the other array replies,
            // then is mapped and cast to the view array type.
            VsanApi.VsanObjectPlacement[] result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryPhysicalPlacements(request).VsanQueryPhysicalPlacementsResponse1;
            return ((VsanObjectPlacement[])ToViewType(result));
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// Overload for callers with no extra query spec. It forwards null as extraQuerySpec to the
      /// seven-argument version, which sends the other arguments the same way on both branches.
      /// </summary>
      public VsanObjectIdentityAndHealth VsanQueryObjectIdentities(
         ManagedObjectReference cluster,
         string[] objUuids,
         string[] objTypes,
         bool? includeHealth,
         bool? includeObjIdentity,
         bool? includeSpaceSummary)
      {
         return VsanQueryObjectIdentities(cluster, objUuids, objTypes, includeHealth, includeObjIdentity, includeSpaceSummary, null);
      }
   }
}
