/*
 * Holds shared CmdletTaskName instances that name the storage module's cmdlet tasks. Each is
 * created once as a static readonly field, so code passes these same objects instead of building
 * new names.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Task
{
    public class StorageCmdletTaskNameList
    {
        /// <summary>
        /// Each string is passed to CmdletTaskName unchanged. Some names carry a _Task suffix and
        /// others do not, so every string must be kept exactly as written.
        /// </summary>
        public static readonly CmdletTaskName InitialiseDiskMappings =
            new CmdletTaskName("InitialiseDiskMappings");

        public static readonly CmdletTaskName RemoveDiskMapping =
            new CmdletTaskName("RemoveDiskMapping_Task");

        public static readonly CmdletTaskName RemoveDisk = new CmdletTaskName("RemoveDisk_Task");

        public static readonly CmdletTaskName UpdateVsanDiskFormat =
            new CmdletTaskName("UpdateVsanDiskFormat_Task");

        public static readonly CmdletTaskName VsanClusterReconfig = new CmdletTaskName("VsanClusterReconfig");

        public static readonly CmdletTaskName IscsiTarget = new CmdletTaskName("IscsiTarget");

        public static readonly CmdletTaskName FileService = new CmdletTaskName("FileService");

        public static readonly CmdletTaskName RemoveCnsVolume =
            new CmdletTaskName("RemoveCnsVolume_Task");

        /// <summary>
        /// Storage pool disks, vSAN Direct disks and HCI Mesh datastore sources each have a
        /// separate initialize name and remove name, listed in the entries below.
        /// </summary>
        public static readonly CmdletTaskName InitializeVsanStoragePoolDisk =
            new CmdletTaskName("InitializeVsanStoragePoolDisk");

        public static readonly CmdletTaskName RemoveVsanStoragePoolDisk =
            new CmdletTaskName("RemoveVsanStoragePoolDisk");

        public static readonly CmdletTaskName RemoveVsanDirectDisk =
            new CmdletTaskName("RemoveVsanDirectDisk");

        public static readonly CmdletTaskName InitializeVsanDirectDisk =
            new CmdletTaskName("InitializeVsanDirectDisk");

        public static readonly CmdletTaskName RemoveVsanHCIMeshDatastoreSource =
            new CmdletTaskName("RemoveVsanHCIMeshDatastoreSource");

        public static readonly CmdletTaskName InitializeVsanHCIMeshDatastoreSource =
            new CmdletTaskName("InitializeVsanHCIMeshDatastoreSource");
    }
}
