/*
 * Property bag of requested changes to the one cluster held in ClusterToUpdate. Nullable value
 * members are null when not given. The software-image members, EvcMode and DepotOverrides each
 * come with a Specified flag, so a null value can be told apart from one the caller never
 * supplied. Name and SoftwareSpecification have no such flag, so for them null and absent look the
 * same.
 */
using System.Collections.Generic;

using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Parameters
{
    public class SetClusterParameters
    {
        public ClusterInterop ClusterToUpdate { get; set; }

        public string Name { get; set; }
        
        public bool? HaEnabled { get; set; }

        public bool? HaAdmissionControlEnabled { get; set; }

        public int? HaFailoverLevel { get; set; }

        public HARestartPriority? HaRestartPriority { get; set; }

        public HAIsolationResponse? HaIsolationResponse { get; set; }

        public VMSwapfilePolicy? VmSwapfilePolicy { get; set; }

        public bool? DrsEnabled { get; set; }

        public DrsAutomationLevel? DrsAutomationLevel { get; set; }

        public bool? VsanEnabled { get; set; }

        public bool? VsanEsaEnabled { get; set; }

        public VsanDiskClaimMode? DiskClaimMode { get; set; }

        public bool EvcModeSpecified { get; set; }

        public string EvcMode { get; set; }

        public CryptoMode? CryptoMode { get; set; }

        public BaseImageInterop BaseImage { get; set; }

        public AddOnInterop VendorAddOn { get; set; }

        /// <summary>
        /// Components holds component objects but RemovedComponents holds strings, and each has its
        /// own Specified flag, so either may be given without the other.
        /// </summary>
        public IEnumerable<ComponentInterop> Components { get; set; }

        public IEnumerable<string> RemovedComponents { get; set; }

        public PackageInterop FirmwareAddOn { get; set; }

        public LcmSoftwareSpecificationInterop SoftwareSpecification { get; set; }

        public bool BaseImageSpecified { get; set; }

        public bool VendorAddOnSpecified { get; set; }

        public bool ComponentsSpecified { get; set; }

        public bool RemovedComponentsSpecified { get; set; }

        public bool FirmwareAddOnSpecified { get; set; }

        public string[] DepotOverrides { get; set; }

        public bool DepotOverridesSpecified { get; set; }
    }
}
