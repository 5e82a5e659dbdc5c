/*
 * Property bag of changes for the one existing virtual machine in VM. Unlike the creation
 * parameters, MemorySize and CpuCount are nullable here, so null means not given. There are no
 * Specified flags, so for reference members such as Name, Description or Customization, null and
 * absent look the same.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.VM;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Parameters
{
    public class UpdateVmParameters
    {
        public VirtualMachineInterop VM { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public long? MemorySize { get; set; }

        public int? CpuCount { get; set; }

        public string GuestId { get; set; }

        public string AlternateGuestName { get; set; }

        public OSCustomizationSpecInterop Customization { get; set; }

        public bool AllowNested { get; set; }

        public bool IsRequestedAsync { get; set; }

        public HARestartPriority? HaRestartPriority { get; set; }

        public HAIsolationResponse? HaIsolationResponse { get; set; }

        public DrsAutomationLevel? DrsAutomationLevel { get; set; }

        /// <summary>
        /// ToTemplate, AllowNested and IsRequestedAsync are plain bools that read false when unset.
        /// </summary>
        public bool ToTemplate { get; set; }

        public VMSwapfilePolicy? VMSwapfilePolicy { get; set; }

        public string HardwareVersion { get; set; }

        public int? CoresPerSocket { get; set; }

        /// <summary>
        /// This flag is nullable like the count it follows, so either one can be left out on its
        /// own; the same holds for the NUMA pair below.
        /// </summary>
        public bool? AssignCoresPerSocketAtPowerOn {get; set;}

        public int? CoresPerNumaNode { get; set; }

        public bool? AssignCoresPerNumaNodeAtPowerOn { get; set; }

        public bool? SevEnabled { get; set; }

        public long? BootDelayMillisecond { get; set; }

        public VMMigrationEncryptionMode? MigrationEncryptionMode { get; set; }

        public bool? CpuHotAddEnabled { get; set; }

        public bool? CpuHotRemoveEnabled { get; set; }

        public bool? MemoryHotAddEnabled { get; set; }
    }
}
