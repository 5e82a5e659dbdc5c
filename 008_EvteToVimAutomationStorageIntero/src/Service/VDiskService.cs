using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>
    /// Operations on standalone virtual disk files. The copy and move operations return a task,
    /// while the create, register and set operations return the disk itself.
    /// </summary>
    public interface VDiskService
    {
        /// <summary>
        /// Copies an existing flat virtual disk file and places the copy on another datastore.
        /// </summary>
        /// <param name="name">The new name or basename of the new file and optionally the new path to that file.</param>
        /// <param name="destinationFormat">The format of the new file.</param>
        /// <param name="vDiskToClone">The file to clone.</param>
        /// <param name="destinationDatastore">The datastore in which to create the new file.</param>
        TaskInterop CopyFlatVDisk(
            string name,
            VDiskStorageFormat destinationFormat,
            VDisk vDiskToClone,
            DatastoreInterop destinationDatastore);

        /// <summary>
        /// Moves an existing flat virtual disk file to another datastore or folder.
        /// </summary>
        /// <param name="destinationFormat">The format of the new file.</param>
        /// <param name="vDiskToMove">The file to move.</param>
        /// <param name="destinationDatastore">The datastore to which to move.</param>
        TaskInterop MoveFlatVDisk(
            VDiskStorageFormat destinationFormat,
            VDisk vDiskToMove,
            DatastoreInterop destinationDatastore);

        /// <summary>
        /// Creats a raw virtual disk for Raw Device Mapping. Only one of ScsiLun or DevicePath should be specified.
        /// </summary>
        /// <param name="name">The name of the new virtual disk to create.</param>
        /// <param name="scsiLun">The LUN the virtual disk will point to or it can be a localy attached disk devoid of any volumes as the file will be placed on a datastore and device abstaction will be created in a raw record file.</param>
        /// <param name="datastore">The datastore to which to write the raw record files (.vmdk and -rdmp.vmdk).</param>
        /// <param name="diskType">Raw disk type (virtual or physical compatibility mode).</param>
        VDiskInterop NewRawVDisk(
            string name,
            ScsiLun scsiLun,
            DatastoreInterop datastore,
            DiskType diskType);

        /// <summary>
        /// Creats a new flat virtual disk file. If no size is specified the new disk file will have 16 MB capacity. If no format is specified the new disk file will be of Thin provision format.
        /// </summary>
        /// <param name="name">The new name (basename only) of the file.</param>
        /// <param name="datastore">The datastore on which the file will be created.</param>
        /// <param name="sizeGB">Specify the disk's capacity</param>
        /// <param name="storageFormat">The format of the virtual disk file (thin, thick).</param>
        VDiskInterop NewFlatVDisk(
            string name,
            DatastoreInterop datastore,
            decimal sizeGB,
            VDiskStorageFormat storageFormat);

        /// <summary>
        /// Returns VDisk that has been created. Currently the API doesn't let you create the VDisk only the file on a datastore. This functions acts as a wrapper so that the file can be used.
        /// </summary>
        /// <param name="vDiskName">The name of the newly created VDisk.</param>
        /// <param name="hardDisk">The existing HardDisk in a VM configuration.</param>
        VDiskInterop RegisterVDisk(
            string vDiskName,
            HardDisk hardDisk);

        /// <summary>
        /// Modifies the configuration of a virtual disk. Changes the name of the virtual disk, change the size of a virtual disk, and verify the integrity of a virtual disk's existence.
        /// </summary>
        /// <param name="vDisk">The VDisk to modify.</param>
        /// <param name="name">The new name of the VDisk.</param>
        /// <param name="capacityGB">The new capacity in GB.</param>
        /// <param name="inflate">Parameter ignored.</param>
        VDiskInterop SetVDisk(
            VDisk vDisk,
            string name,
            decimal capacityGB,
            bool inflate);

        /// <summary>
        /// Returns VDisk(s) based on the specified parameter(s).
        /// </summary>
        /// <param name="datastore">Locate on which datastores we will perfom the operation.</param>
        /// <param name="_name">The list of names</param>
        IEnumerable<VDiskInterop> GetVDisk(
            List<DatastoreInterop> datastore, string[] _name);
        /// <summary>
        /// Looks up virtual disks by identifier, where GetVDisk searches by datastore and name.
        /// </summary>
        IEnumerable<VDiskInterop> GetVDiskById(
            string[] id);

        /// <summary>
        /// Deletes the specified .vmdk files.
        /// </summary>
        /// <param name="vDisk">The virtual disk to remove. This could be a the persistent or delta file.</param>
        void RemoveVDisk(VDisk vDisk);

        /// <summary>
        /// Copies an existing raw virtual disk file and places the copy on another datastore.
        /// </summary>
        /// <param name="name">The new name or basename of the new file and optionally the new path to that file.</param>
        /// <param name="scsiLun">The LUN the virtual disk will point to or it can be a localy attached disk devoid of any volumes as the file will be placed on a datastore and device abstaction will be created in a raw record file.</param>
        /// <param name="vDisk">The file to clone.</param>
        /// <param name="datastore">The destination datastore, the disk will be moved to if the file is not there already and the datastore is accessible from all hosts on which a VM using the newly crreated disk might be powered on.</param>
        TaskInterop CopyRawVDisk(
            string name,
            ScsiLun scsiLun,
            VDisk vDisk,
            DatastoreInterop datastore);

        /// <summary>
        /// Moves an existing raw virtual disk file to another datastore.
        /// </summary>
        /// <param name="scsiLun">The LUN the virtual disk will point to or it can be a localy attached disk devoid of any volumes as the file will be placed on a datastore and device abstaction will be created in a raw record file.</param>
        /// <param name="vDisk">The file to move.</param>
        /// <param name="datastore">The destination datastore, the disk will be moved to if the file is not there already and the datastore is accessible from all hosts on which a VM using the newly crreated disk might be powered on.</param>
        TaskInterop MoveRawVDisk(
            ScsiLun scsiLun,
            VDisk vDisk,
            DatastoreInterop datastore);
    }
}
