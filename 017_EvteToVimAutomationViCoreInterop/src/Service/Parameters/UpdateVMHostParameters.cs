/*
 * Property bag of requested changes for the one host in Host. Nullable value members are null when
 * not given. Profile and the software-image members come with Specified flags, so a null reference
 * can be told apart from one never supplied. TimeZone, LicenseKey, VmSwapfileDatastoreId and
 * SoftwareSpecification have no flag, so for them null and absent look the same.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Profile;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Parameters
{
    public class UpdateVMHostParameters
    {
        public VMHostInterop Host { get; set; }

        public VMHostState? State { get; set; }

        public bool IsRequestedAsync { get; set; }

        public VMSwapfilePolicy? VmSwapfilePolicy { get; set; }

        public string VmSwapfileDatastoreId { get; set; }

        public VMHostProfileInterop Profile { get; set; }

        public bool ProfileSpecified { get; set; }

        /// <summary>
        /// Evacuate and IsRequestedAsync are plain bools and read false when unset.
        /// </summary>
        public bool Evacuate { get; set; }

        public VMHostTimeZoneInterop TimeZone { get; set; }

        public string LicenseKey { get; set; }

        public VsanDataMigrationMode? VsanDataMigrationMode { get; set; }

        public BaseImageInterop BaseImage { get; set; }

        public AddOnInterop VendorAddOn { get; set; }

        public IEnumerable<ComponentInterop> Components { get; set; }

        public IEnumerable<string> RemovedComponents { get; set; }

        public PackageInterop FirmwareAddon { get; set; }

        /// <summary>
        /// DepotOverrides is an IEnumerable of strings here but a string array in the cluster
        /// parameters, so code that copies between the two must convert.
        /// </summary>
        public IEnumerable<string> DepotOverrides { get; set; }

        public LcmSoftwareSpecificationInterop SoftwareSpecification { get; set; }

        public bool BaseImageSpecified { get; set; }

        public bool VendorAddOnSpecified { get; set; }

        public bool ComponentsSpecified { get; set; }

        public bool RemovedComponentsSpecified { get; set; }

        public bool FirmwareAddonSpecified { get; set; }

        public bool DepotOverridesSpecified { get; set; }
    }
}
