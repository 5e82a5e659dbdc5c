/*
 * Declares the lifecycle-image contract for clusters and hosts. It covers image lookup, reading
 * the base-image, add-on, component and package parts, and reading or setting a desired state or
 * software specification. It also covers health and compliance checks, remediation, export and
 * import of specs, and depot overrides and offline depots. Cluster and host variants mostly appear
 * as overloads or paired methods that take a ClusterInterop or a VMHostInterop. Operations
 * returning TaskInterop usually take an isRequestedAsync flag, while plain reads return interop
 * objects or sequences directly.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Lcm;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface LcmService
    {
        /// <summary>
        /// Looks images up by filter values: names, categories and versions are arrays, so several
        /// can be given at once, while type is a single LcmImageType.
        /// </summary>
        IEnumerable<LcmImageInterop> GetImages(string[] name, LcmImageCategory[] categories, LcmImageType type, string[] versions);

        /// <summary>
        /// Overload that selects images by an id array instead of the filter values.
        /// </summary>
        IEnumerable<LcmImageInterop> GetImages(string[] id);

        LcmDesiredState GetClusterDesiredState(ClusterInterop cluster);

        /// <summary>
        /// The EULA flag and the async flag travel with the request, and the result in both cases
        /// is a TaskInterop.
        /// </summary>
        TaskInterop RemediateCluster(ClusterInterop cluster, bool isEulaAccepted, bool isRequestedAsync);

        ClusterHealthInterop GetClusterHealth(ClusterInterop cluster);

        ClusterComplianceInterop GetClusterCompliance(ClusterInterop cluster);

        TaskInterop ScanClusterCompliance(ClusterInterop cluster, bool isRequestedAsync);

        /// <summary>
        /// The argument and the result share one type, a shape repeated by GetBaseImage, GetAddOn
        /// and GetPackage below.
        /// </summary>
        ComponentInterop GetComponent(ComponentInterop component);

        BaseImageInterop GetBaseImage(BaseImageInterop baseImage);

        AddOnInterop GetAddOn(AddOnInterop addon);

        PackageInterop GetPackage(PackageInterop package);

        void EnableClusterLcm(ClusterInterop clusterToUpdate);

        /// <summary>
        /// Both SetDesireState overloads carry ObsoleteAttribute pointing to the one with more
        /// parameters, so calls to them raise a build warning; SetDesiredState adds removed
        /// components and the Specified flags.
        /// </summary>
        [Obsolete("This method is obsolete. Use the one with more parameters.")]
        void SetDesireState(ClusterInterop clusterToUpdate, BaseImageInterop baseImage, AddOnInterop addOn, IEnumerable<ComponentInterop> components);

        [Obsolete("This method is obsolete. Use the one with more parameters.")]
        void SetDesireState(ClusterInterop clusterToUpdate, BaseImageInterop baseImage, AddOnInterop addOn, IEnumerable<ComponentInterop> components, PackageInterop package);

        /// <summary>
        /// Each of the five inputs has a matching bool Specified flag, so a caller states
        /// separately whether baseImage, addOn, components, removedComponents and firmwareAddOn
        /// were given.
        /// </summary>
        void SetDesiredState(ClusterInterop cluster, BaseImageInterop baseImage, AddOnInterop addOn, IEnumerable<ComponentInterop> components, IEnumerable<string> removedComponents, PackageInterop firmwareAddOn, bool baseImageSpecified, bool addOnSpecified, bool componentsSpecified, bool removedComponentsSpecified, bool firmwareAddOnSpecified);

        void SetSoftwareSpecification(ClusterInterop cluster, LcmSoftwareSpecificationInterop softwareSpecification);

        void SetSoftwareSpecification(VMHostInterop vmHost, LcmSoftwareSpecificationInterop softwareSpecification);

        /// <summary>
        /// ExportDesireState takes a ClusterInterop and ExportDesiredState a VMHostInterop; both
        /// take the same destination and the two export flags.
        /// </summary>
        TaskInterop ExportDesireState(ClusterInterop cluster, string destination, bool exportIsoImage, bool exportOfflineBundle);

        TaskInterop ExportDesiredState(VMHostInterop vmHost, string destination, bool exportIsoImage, bool exportOfflineBundle);

        /// <summary>
        /// The two ImportDesireState overloads take the spec either as JSON text or as a remote
        /// Uri.
        /// </summary>
        TaskInterop ImportDesireState(ClusterInterop cluster, string jsonSpecContent, bool isRequestedAsync);

        TaskInterop ImportDesireState(ClusterInterop cluster, Uri specRemoteLocation, bool isRequestedAsync);

        TaskInterop GetLatestRecommendedDesireState(ClusterInterop cluster, bool isRequestedAsync);

        TaskInterop GetCurrentRecommendedDesireState(ClusterInterop cluster, bool isRequestedAsync);

        /// <summary>
        /// The cluster overload returns a sequence of TaskInterop, while the host overload returns
        /// a single one.
        /// </summary>
        IEnumerable<TaskInterop> GetHardwareCompatibility(ClusterInterop cluster, bool isRequestedAsync);

        TaskInterop GetHardwareCompatibility(VMHostInterop host, bool isRequestedAsync);

        IEnumerable<Uri> GetDepotOverrides(ClusterInterop cluster);

        void SetDepotOverride(ClusterInterop cluster, IEnumerable<Uri> uris);

        LcmOfflineDepot GetOfflineDepot(string id);

        TaskInterop NewOfflineDepot(Uri location, string description, string ownerData, bool isRequestedAsync);

        void SetVMHostDesiredState(VMHostInterop vmHost, BaseImageInterop baseImage, AddOnInterop addOn, IEnumerable<ComponentInterop> components, IEnumerable<string> removedComponents, PackageInterop firmwareAddon, bool baseImageSpecified, bool addOnSpecified, bool componentsSpecified, bool removedComponentsSpecified, bool firmwareAddonSpecified);

        IEnumerable<Uri> GetDepotOverrides(VMHostInterop vmhost);

        void SetDepotOverrides(VMHostInterop vmhost, IEnumerable<Uri> overrides);

        EvteTo.VimAutomation.ViCore.Interop.V1.Lcm.LcmVMHostDesiredState GetVMHostDesiredState(VMHostInterop vmHost);

        IEnumerable<LcmSoftwareSpecificationInterop> GetSoftwareSpecifications(string[] ids, string[] names);

        LcmSoftwareSpecificationInterop GetSoftwareSpecification(ClusterInterop cluster);

        LcmSoftwareSpecificationInterop GetSoftwareSpecification(VMHostInterop vmHost);

        /// <summary>
        /// Maps a base image plus a string array of removed components to a string array of keys.
        /// </summary>
        string[] GetRemovedComponentsKeys(BaseImageInterop baseImage, string[] removedComponents);
    }
}
