/*
 * Property bag that gathers the inputs for creating one virtual machine and hands them to a
 * service call as a single object. It holds no logic. Nullable value types let a caller leave a
 * setting unset, as distinct from a zero or false value, while the plain bool, int and long
 * members read false or zero when never assigned. Reference members, including the arrays and the
 * list, default to null.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Parameters
{
    public class NewVmParameters
    {
        public VMHostInterop Host { get; set; }

        public string Name { get; set; }

        public VIContainerInterop ResourceContainer { get; set; }

        public FolderInterop Location { get; set; }

        public StorageResourceInterop Datastore { get; set; }

        /// <summary>
        /// DiskSizes, DiskPaths and DiskSectorSizes are separate arrays, and nothing here ties
        /// their lengths together.
        /// </summary>
        public long[] DiskSizes { get; set; }

        public string[] DiskPaths { get; set; }

        /// <summary>
        /// Null means that no disk storage format was supplied.
        /// </summary>
        public VirtualDiskStorageFormat? DiskStorageFormat { get; set; }

        /// <summary>
        /// MemorySize and CpuCount are not nullable, so when never assigned they read 0, which
        /// cannot be told apart from an explicit zero.
        /// </summary>
        public long MemorySize { get; set; }

        public int CpuCount { get; set; }

        public int? CoresPerSocket { get; set; }

        public int? CoresPerNumaNode { get; set; }

        public bool HasFloppy { get; set; }

        public bool HasCD { get; set; }

        public string GuestId { get; set; }

        public string AlternateGuestName { get; set; }

        public string[] Networks { get; set; }

        public OSCustomizationSpecInterop Customization { get; set; }

        public bool AllowNested { get; set; }

        public bool IsRequestedAsync { get; set; }

        public string Description { get; set; }

        public HARestartPriority? HaRestartPriority { get; set; }

        public HAIsolationResponse? HaIsolationResponse { get; set; }

        public DrsAutomationLevel? DrsAutomationLevel { get; set; }

        public VMSwapfilePolicy? VMSwapfilePolicy { get; set; }

        /// <summary>
        /// The Obsolete attribute only warns at compile time; this property still stores its own
        /// value apart from HardwareVersion, so both can be set at once.
        /// </summary>
        [Obsolete("The \"VMVersion\" property has been deprecated and will be removed in a future release. " +
                  "Use the \"HardwareVersion\" property instead.")]
        public Types.V1.VM.VMVersion? VMVersion { get; set; }

        public string HardwareVersion { get; set; }

        public AdvancedOption[] Options { get; set; }

        public bool? SEVEnabled { get; set; }

        public long? BootDelayMillisecond { get; set; }

        public Types.V1.VM.VMMigrationEncryptionMode? MigrationEncryptionMode { get; set; }

        public System.Collections.Generic.IList<VirtualPortGroupBaseInterop> Portgroup { get; set; }

        public KeyProviderInterop KeyProvider { get; set; }

        public Storage.StoragePolicyInterop StoragePolicy { get; set; }

        public VirtualDiskSectorSize[] DiskSectorSizes { get; set; }

        public ReplicationGroupInterop ReplicationGroup { get; set; }

        /// <summary>
        /// This is a PowerShell SwitchParameter rather than a bool; its default is not present, and
        /// it converts implicitly to bool through IsPresent.
        /// </summary>
        public SwitchParameter SkipHardDisks { get; set; }

        public bool? CpuHotAddEnabled { get; set; }

        public bool? CpuHotRemoveEnabled { get; set; }

        public bool? MemoryHotAddEnabled { get; set; }
    }
}
