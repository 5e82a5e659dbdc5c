/*
 * Wraps one server-side disk management object, identified by MoRef, and exposes its SOAP
 * operations as typed methods. Each call converts its view-type arguments with ToBindingType into
 * a request of one generated binding set. It sends that request through ServiceProxy with _this
 * set to MoRef, then turns the reply back into view types with ToViewType. The first three methods
 * use VsanApi when IsVsanNamespace is true and VsanApi_650 otherwise. The rest first throw
 * NotSupportedException for listed Client.ApiVersion strings and then work only through VsanApi.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Keeps no fields of its own; Client, MoRef, ServiceProxy and IsVsanNamespace are inherited.
    /// </summary>
    public class VimClusterVsanVcDiskManagementSystem : VsanView
    {
        /// <summary>
        /// Only passes the client and the object reference on to the base constructor.
        /// </summary>
        public VimClusterVsanVcDiskManagementSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
           : base(vsanClient, moRef)
        {
        }
        /// <summary>
        /// Returns flash capability entries for the given cluster, with one branch per binding set,
        /// so it works under both VsanApi and VsanApi_650.
        /// </summary>
        public VimVsanHostVsanHostCapability[] RetrieveAllFlashCapabilities(EvteTo.Vim.ManagedObjectReference cluster)
        {
            // IsVsanNamespace picks the generated binding set; the two branches build the same
            // request and differ only in the types they cast to.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.RetrieveAllFlashCapabilitiesRequestType();
                // _this names the object the server runs the call on; cluster is a separate
                // argument, so both references are converted.
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

                // The array is read directly from the response's
                // RetrieveAllFlashCapabilitiesResponse1 member, not from a returnval field.
                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).RetrieveAllFlashCapabilities(
                    new VsanApi.RetrieveAllFlashCapabilitiesRequest(request)).RetrieveAllFlashCapabilitiesResponse1;
                // The result of ToViewType is cast to the view array type; a mismatch would throw
                // InvalidCastException.
                return (VimVsanHostVsanHostCapability[])ToViewType(_results);
            }
            else
            {
                // Same request, built from the VsanApi_650 types, used when IsVsanNamespace is
                // false.
                var request = new VsanApi_650.RetrieveAllFlashCapabilitiesRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);

                var _results = ((VsanApi_650.VsanhealthPortType)ServiceProxy).RetrieveAllFlashCapabilities(
                    new VsanApi_650.RetrieveAllFlashCapabilitiesRequest(request)).RetrieveAllFlashCapabilitiesResponse1;
                return (VimVsanHostVsanHostCapability[])ToViewType(_results);
            }
        }

        /// <summary>
        /// Sends a disk mapping creation spec and returns the object reference from the response's
        /// returnval, converted to a Vim reference; both binding sets are supported.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference InitializeDiskMappings(VimVsanHostDiskMappingCreationSpec spec)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.InitializeDiskMappingsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                // The spec is converted as a whole by ToBindingType and cast to this binding set's
                // spec type; a wrong type would throw InvalidCastException here.
                request.spec = (VsanApi.VimVsanHostDiskMappingCreationSpec)ToBindingType(spec);

                // The reference sits in returnval of the InitializeDiskMappingsResponse member; it
                // is converted with ToViewType and cast to the Vim reference type.
                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).InitializeDiskMappings(
                    new VsanApi.InitializeDiskMappingsRequest(request)).InitializeDiskMappingsResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            else
            {
                var request = new VsanApi_650.InitializeDiskMappingsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
                request.spec = (VsanApi_650.VimVsanHostDiskMappingCreationSpec)ToBindingType(spec);

                var _results = ((VsanApi_650.VsanhealthPortType)ServiceProxy).InitializeDiskMappings(
                    new VsanApi_650.InitializeDiskMappingsRequest(request)).InitializeDiskMappingsResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
        }

        /// <summary>
        /// Lists the disk mappings of one host, in either binding set.
        /// </summary>
        public VimVsanHostDiskMapInfoEx[] QueryDiskMappings(EvteTo.Vim.ManagedObjectReference host)
        {
            if (IsVsanNamespace)
            {
                var request = new VsanApi.QueryDiskMappingsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.host = (VsanApi.ManagedObjectReference)ToBindingType(host);

                // As in RetrieveAllFlashCapabilities, the array is the QueryDiskMappingsResponse1
                // member itself rather than a returnval field.
                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryDiskMappings(
                    new VsanApi.QueryDiskMappingsRequest(request)).QueryDiskMappingsResponse1;
                return (VimVsanHostDiskMapInfoEx[])ToViewType(_results);
            }
            else
            {
                var request = new VsanApi_650.QueryDiskMappingsRequestType();
                request._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
                request.host = (VsanApi_650.ManagedObjectReference)ToBindingType(host);

                var _results = ((VsanApi_650.VsanhealthPortType)ServiceProxy).QueryDiskMappings(
                    new VsanApi_650.QueryDiskMappingsRequest(request)).QueryDiskMappingsResponse1;
                return (VimVsanHostDiskMapInfoEx[])ToViewType(_results);
            }
        }

        /// <summary>
        /// Queries the managed disks of a host, optionally narrowed by filterSpec. Five exact
        /// version strings are rejected first, and then the call needs IsVsanNamespace. For
        /// example, ApiVersion "7.0.1" passes every check and reaches the VsanApi call when
        /// IsVsanNamespace is true.
        /// </summary>
        public VimVsanHostVsanManagedDisksInfo QueryVsanManagedDisks(EvteTo.Vim.ManagedObjectReference host, VimVsanHostQueryVsanDisksSpec filterSpec)
        {
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            // Only the VsanApi binding set is used for this operation; when IsVsanNamespace is
            // false the request is never built.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.QueryVsanManagedDisksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.host = (VsanApi.ManagedObjectReference)ToBindingType(host);
                // filterSpec is null when called through the single-argument overload, and it is
                // passed to ToBindingType as is.
                request.filterSpec = (VsanApi.VimVsanHostQueryVsanDisksSpec)ToBindingType(filterSpec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryVsanManagedDisks(
                    new VsanApi.QueryVsanManagedDisksRequest(request)).QueryVsanManagedDisksResponse.returnval;
                return (VimVsanHostVsanManagedDisksInfo)ToViewType(_results);
            }
            // Reached when the version checks pass but IsVsanNamespace is false, for example
            // ApiVersion "7.0.1" under the VsanApi_650 bindings.
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Returns the data-efficiency capacity state of a cluster. Only "6.6" is rejected by
        /// version; "6.6.1" and other strings go on to the namespace check and need VsanApi.
        /// </summary>
        public VimVsanDataEfficiencyCapacityState QueryClusterDataEfficiencyCapacityState(EvteTo.Vim.ManagedObjectReference cluster)
        {
            if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            // With any version other than "6.6", IsVsanNamespace alone decides between the call
            // and the exception at the end.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.QueryClusterDataEfficiencyCapacityStateRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).QueryClusterDataEfficiencyCapacityState(
                    new VsanApi.QueryClusterDataEfficiencyCapacityStateRequest(request)).QueryClusterDataEfficiencyCapacityStateResponse.returnval;
                return (VimVsanDataEfficiencyCapacityState)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Rebuilds one disk mapping on a host under the given maintenance spec and returns the
        /// reference from returnval. Only three versions are rejected: "6.7.0", "6.6.1" and "6.6".
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference RebuildDiskMapping(EvteTo.Vim.ManagedObjectReference host, EvteTo.Vim.VsanHostDiskMapping mapping, EvteTo.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            // "6.7.1" and "7.0.0" are absent from this chain, so under VsanApi those versions send
            // the request, although other methods here reject them.
            if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            // The namespace check runs only after the version checks, so an excluded version
            // throws even when IsVsanNamespace is true.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.RebuildDiskMappingRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.host = (VsanApi.ManagedObjectReference)ToBindingType(host);
                // Each argument is converted separately, with the mapping and maintenance spec
                // cast to the VsanApi types of the same names.
                request.mapping = (VsanApi.VsanHostDiskMapping)ToBindingType(mapping);
                request.maintenanceSpec = (VsanApi.HostMaintenanceSpec)ToBindingType(maintenanceSpec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).RebuildDiskMapping(
                    new VsanApi.RebuildDiskMappingRequest(request)).RebuildDiskMappingResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Unmounts a set of disk mappings across a cluster and returns the reference from
        /// returnval. It rejects the same five versions as QueryVsanManagedDisks, from "6.6" up to
        /// "7.0.0", and needs IsVsanNamespace.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference UnmountDiskMappingEx(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.VsanHostDiskMapping[] mappings, EvteTo.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            // Same chain as in QueryVsanManagedDisks; a version such as "7.0.1" or "7.0.2" passes
            // it.
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.UnmountDiskMappingExRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // The whole mappings array goes through one ToBindingType call, and the result is
                // cast to the binding array type.
                request.mappings = (VsanApi.VsanHostDiskMapping[])ToBindingType(mappings);
                request.maintenanceSpec = (VsanApi.HostMaintenanceSpec)ToBindingType(maintenanceSpec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).UnmountDiskMappingEx(
                    new VsanApi.UnmountDiskMappingExRequest(request)).UnmountDiskMappingExResponse.returnval;
                // returnval holds a single reference, not an array, even though several mappings
                // are passed in.
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Removes a set of disk mappings across a cluster. The version list and namespace rule
        /// match UnmountDiskMappingEx; only the operation called differs.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference RemoveDiskMappingEx(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.VsanHostDiskMapping[] mappings, EvteTo.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            // The request fields mirror UnmountDiskMappingEx: _this, cluster, the mappings array
            // and the maintenance spec, each converted by its own ToBindingType call.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.RemoveDiskMappingExRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.mappings = (VsanApi.VsanHostDiskMapping[])ToBindingType(mappings);
                request.maintenanceSpec = (VsanApi.HostMaintenanceSpec)ToBindingType(maintenanceSpec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).RemoveDiskMappingEx(
                    new VsanApi.RemoveDiskMappingExRequest(request)).RemoveDiskMappingExResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Removes individual disks, given as Vim host SCSI disks, from a cluster under a
        /// maintenance spec. It rejects the same five versions and needs IsVsanNamespace.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference RemoveDiskEx(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.HostScsiDisk[] disks, EvteTo.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            // As in the other removal calls, a false IsVsanNamespace ends in the
            // NotSupportedException below.
            if (IsVsanNamespace)
            {
                var request = new VsanApi.RemoveDiskExRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // The disks array is converted in one call and cast to the VsanApi SCSI disk array
                // type.
                request.disks = (VsanApi.HostScsiDisk[])ToBindingType(disks);
                request.maintenanceSpec = (VsanApi.HostMaintenanceSpec)ToBindingType(maintenanceSpec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).RemoveDiskEx(
                    new VsanApi.RemoveDiskExRequest(request)).RemoveDiskExResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Adds storage-pool disks from the given specs. Unlike the other operations, it takes no
        /// cluster or host reference, only _this and the specs. Seven versions are rejected, "6.6"
        /// through "7.0.2", so an ApiVersion of "7.0.3" reaches the namespace check.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference VsanAddStoragePoolDisk(VsanAddStoragePoolDiskSpec[] specs)
        {
            // As elsewhere, only these exact strings throw; any version not listed, known or not,
            // proceeds to the IsVsanNamespace check.
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanAddStoragePoolDiskRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                // The specs array is converted in one ToBindingType call to the VsanApi spec array
                // type.
                request.specs = (VsanApi.VsanAddStoragePoolDiskSpec[])ToBindingType(specs);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanAddStoragePoolDisk(
                    new VsanApi.VsanAddStoragePoolDiskRequest(request)).VsanAddStoragePoolDiskResponse.returnval;
                // The reference from returnval is converted and cast back to the Vim type before
                // it is returned.
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Deletes storage-pool disks of a cluster according to spec. It uses the same
        /// seven-version rejection list as VsanAddStoragePoolDisk and also needs IsVsanNamespace.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference VsanDeleteStoragePoolDisk(EvteTo.Vim.ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec)
        {
            // The chain is identical to the one in VsanAddStoragePoolDisk; reordering it changes
            // nothing, and removing a branch changes only which versions are refused.
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanDeleteStoragePoolDiskRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                request.spec = (VsanApi.VsanDeleteStoragePoolDiskSpec)ToBindingType(spec);

                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanDeleteStoragePoolDisk(
                    new VsanApi.VsanDeleteStoragePoolDiskRequest(request)).VsanDeleteStoragePoolDiskResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Unmounts storage-pool disks of a cluster. It takes the same spec type as
        /// VsanDeleteStoragePoolDisk and rejects the same seven versions, differing only in the
        /// operation sent.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference VsanUnmountStoragePoolDisks(EvteTo.Vim.ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec)
        {
            // The same seven exact strings as in the two storage-pool methods above.
            if (Client.ApiVersion == "7.0.2")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "7.0.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.7.0")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6.1")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
            else if (Client.ApiVersion == "6.6")
            {
                throw new NotSupportedException(
                    string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }

            if (IsVsanNamespace)
            {
                var request = new VsanApi.VsanUnmountStoragePoolDisksRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
                // The spec is cast to VsanApi.VsanDeleteStoragePoolDiskSpec, the type that this
                // unmount request's spec field takes.
                request.spec = (VsanApi.VsanDeleteStoragePoolDiskSpec)ToBindingType(spec);

                // Sent through the same VsanhealthPortType proxy cast as every VsanApi call here.
                var _results = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanUnmountStoragePoolDisks(
                    new VsanApi.VsanUnmountStoragePoolDisksRequest(request)).VsanUnmountStoragePoolDisksResponse.returnval;
                return (EvteTo.Vim.ManagedObjectReference)ToViewType(_results);
            }
            throw new NotSupportedException(
                 string.Format(Resources.MethodNotSupported, Client.ApiVersion));
        }

        /// <summary>
        /// Calls the two-argument form with a null filterSpec, so the same version and namespace
        /// checks apply and throw the same exceptions.
        /// </summary>
        public VimVsanHostVsanManagedDisksInfo QueryVsanManagedDisks(EvteTo.Vim.ManagedObjectReference host)
        {
            return QueryVsanManagedDisks(host, null);
        }
    }
}
