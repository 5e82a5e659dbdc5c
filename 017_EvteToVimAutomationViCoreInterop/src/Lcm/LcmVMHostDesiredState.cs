using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Lcm
{
    /// <summary>
    /// Represents desired state for the VMHost.
    /// </summary>
    public interface LcmVMHostDesiredState
    {
        /// <summary>
        /// Gets the VMHost.
        /// </summary>
        VMHostInterop VMHost { get; }

        /// <summary>
        /// Gets the base image that is part of the desired state of the host.
        /// </summary>
        BaseImageInterop BaseImage { get; }

        /// <summary>
        /// Gets the vendor add-on that is part of the desired state of the host.
        /// </summary>
        AddOnInterop VendorAddOn { get; }

        /// <summary>
        /// Gets the components that are part of the desired state of the host.
        /// </summary>
        ComponentInterop[] Components { get; }

        /// <summary>
        /// Gets the removed components that are part of the desired state of the host.
        /// </summary>
        ComponentInterop[] RemovedComponents { get; }

        /// <summary>
        /// Gets the packages that are part of the desired state of the host.
        /// </summary>
        PackageInterop[] Packages { get; }
    }
}
