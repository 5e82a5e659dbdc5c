/*
 * Declares the contract for virtual hardware of virtual machines: generic device removal, CD, USB,
 * floppy, network adapters, hard disks, passthrough devices and SCSI controllers. Most Get methods
 * share one filter shape of parent uids, distinguished-name filters, names and ids and return an
 * IEnumerable, while create and change calls mostly return a TaskInterop and take a flag for
 * asynchronous running. Overload families grow by adding trailing parameters such as extension
 * parameters, storage policy, key provider or sector size. A few members return the device
 * directly or nothing at all, so callers cannot always wait on a task.
 */
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.Vpc;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Any implementing class must provide every overload below, including the obsolete one, so
    /// changes here ripple to all implementers.
    /// </summary>
    public interface VirtualDeviceService
    {
        #region Virtual Devices
        /// <summary>
        /// Combines a parent id string and a device key string into one returned string.
        /// </summary>
        string GetDeviceId(string parentId, string deviceKey);
        /// <summary>
        /// Returns a list of tasks rather than a single task, unlike the per-device New and Set
        /// methods below.
        /// </summary>
        List<TaskInterop> RemoveVirtualDevice(IList<VirtualDeviceInterop> deviceList, bool destroyDevice, bool isRequestedAsync);

        /// <summary>
        /// Same as above without the destroyDevice choice.
        /// </summary>
        List<TaskInterop> RemoveVirtualDevice(IList<VirtualDeviceInterop> deviceList, bool isRequestedAsync);

        #endregion

        #region CD-Drives
        /// <summary>
        /// Filters arrive as parent uids, distinguished names, name patterns and ids; the hard disk
        /// and SCSI controller queries below use a different parameter order, so positional calls
        /// are not interchangeable.
        /// </summary>
        IEnumerable<CDDriveInterop> GetVirtualCDDrive(IEnumerable<string> parentUidList,
                                                      IEnumerable<string> dnFilterList,
                                                      string[] nameFilter,
                                                      string[] idFilterList);

        /// <summary>
        /// Takes an ISO path and a remote device as separate strings, plus whether the drive starts
        /// connected.
        /// </summary>
        TaskInterop NewVirtualCDDrive(VirtualMachineInterop vm,
                                       string isoPath,
                                       string remoteDevice,
                                       bool startConnected,
                                       bool isRequestedAsync);
        /// <summary>
        /// Adds a drive backed by a content library item; this overload has no startConnected
        /// choice.
        /// </summary>
        TaskInterop NewVirtualCDDrive(VirtualMachineInterop vm,
                                      ContentLibraryItemInterop contentLibraryIso,
                                      bool shouldRunAsync);

        /// <summary>
        /// Unlike NewVirtualCDDrive, the state flags here are nullable, so a caller may pass null
        /// for any of them, while the async flag stays a plain bool.
        /// </summary>
        TaskInterop SetVirtualCDDrive(CDDriveInterop cd,
                                      string isoPath,
                                      string remoteDevice,
                                      bool? startConnected,
                                      bool? connected,
                                      bool? noMedia,
                                      bool isRequestedAsync);

        #endregion CD-Drives
        #region USB Virtual Devices

        /// <summary>
        /// USB devices can only be queried here; no create or change member for them is declared.
        /// </summary>
        IEnumerable<UsbDeviceInterop> GetVirtualUsbDevice(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList, string[] nameFilter, string[] idFilterList);

        #endregion USB Virtual Devices

        #region floopydrives

        /// <summary>
        /// Same filter shape as the CD drive query.
        /// </summary>
        IEnumerable<FloppyDriveInterop> GetVirtualFloppyDrive(IEnumerable<string> parentUidList,
                                                              IEnumerable<string> dnFilterList,
                                                              string[] nameFilter,
                                                              string[] idFilterList);

        /// <summary>
        /// Takes both an existing image path and a new image path, while SetVirtualFloppyDrive
        /// accepts only the first.
        /// </summary>
        TaskInterop NewVirtualFloppyDrive(VirtualMachineInterop vm,
                                           string floppyImagePath,
                                           string newFloppyImagePath,
                                           string remoteDevice,
                                           bool startConnected,
                                           bool isRequestedAsync);

        /// <summary>
        /// Nullable state flags as in SetVirtualCDDrive.
        /// </summary>
        TaskInterop SetVirtualFloppyDrive(FloppyDriveInterop floppy,
                                          string floppyImagePath,
                                          string remoteDevice,
                                          bool? startConnected,
                                          bool? connected,
                                          bool? noMedia,
                                          bool isRequestedAsync);

        #endregion


        #region VirtualNetworkAdapters

        /// <summary>
        /// Same filter shape as the other device queries.
        /// </summary>
        IEnumerable<NetworkAdapterInterop> GetVirtualNetworkAdapter(IEnumerable<string> parentUidList,
                                                                    IEnumerable<string> dnFilterList,
                                                                    string[] nameFilter,
                                                                    string[] idFilterList);

        /// <summary>
        /// Network is named through a distributed switch, network name and port key; startConnected
        /// and wakeOnLan are plain bools and the adapter type is required.
        /// </summary>
        TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm,
                                              string macAddress,
                                              DistributedSwitchInterop virtualSwitch,
                                              string networkName,
                                              string portKey,
                                              bool startConnected,
                                              bool wakeOnLan,
                                              VirtualNetworkAdapterType type,
                                              bool isRequestedAsync);

        /// <summary>
        /// Same as above plus extension parameters placed just before the async flag.
        /// </summary>
        TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm,
                                              string macAddress,
                                              DistributedSwitchInterop virtualSwitch,
                                              string networkName,
                                              string portKey,
                                              bool startConnected,
                                              bool wakeOnLan,
                                              VirtualNetworkAdapterType type,
                                              VirtualNetworkAdapterExtensionParametersInterop extensionParameters,
                                              bool isRequestedAsync);

        /// <summary>
        /// Names the network by a port group object instead of switch, name and key.
        /// </summary>
        TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm,
                                              string macAddress,
                                              VirtualPortGroupBaseInterop portgroup,
                                              bool startConnected,
                                              bool wakeOnLan,
                                              VirtualNetworkAdapterType type,
                                              bool shouldRunAsync);

        /// <summary>
        /// Port group form plus extension parameters.
        /// </summary>
        TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm,
                                              string macAddress,
                                              VirtualPortGroupBaseInterop portgroup,
                                              bool startConnected,
                                              bool wakeOnLan,
                                              VirtualNetworkAdapterType type,
                                              VirtualNetworkAdapterExtensionParametersInterop extensionParameters,
                                              bool shouldRunAsync);

        /// <summary>
        /// Connects to a Subnet and carries external IP choices: a flag for automatic assignment
        /// and an explicit address string.
        /// </summary>
        TaskInterop NewVirtualNetworkAdapter(VirtualMachineInterop vm,
                                              string macAddress,
                                              Subnet subnet,
                                              bool startConnected,
                                              bool wakeOnLan,
                                              VirtualNetworkAdapterType type,
                                              bool autoAssignExternalIp,
                                              string externalIp,
                                              VirtualNetworkAdapterExtensionParametersInterop extensionParameters,
                                              bool shouldRunAsync);

        /// <summary>
        /// Change counterpart of the switch-based creation; startConnected, connected, wakeOnLan
        /// and type are all nullable here.
        /// </summary>
        TaskInterop SetVirtualNetworkAdapter(NetworkAdapterInterop nic,
                                             string macAddress,
                                             DistributedSwitchInterop virtualSwitch,
                                             string networkName,
                                             string portKey,
                                             bool? startConnected,
                                             bool? connected,
                                             bool? wakeOnLan,
                                             VirtualNetworkAdapterType? type,
                                             bool isRequestedAsync);
        /// <summary>
        /// Same as above plus extension parameters.
        /// </summary>
        TaskInterop SetVirtualNetworkAdapter(NetworkAdapterInterop nic,
                                             string macAddress,
                                             DistributedSwitchInterop virtualSwitch,
                                             string networkName,
                                             string portKey,
                                             bool? startConnected,
                                             bool? connected,
                                             bool? wakeOnLan,
                                             VirtualNetworkAdapterType? type,
                                             VirtualNetworkAdapterExtensionParametersInterop extensionParameters,
                                             bool isRequestedAsync);

        /// <summary>
        /// Reattaches an existing adapter to a standard port group; none of the three attach
        /// overloads takes an async flag.
        /// </summary>
        TaskInterop AttachNetworkAdapter(VirtualPortGroupInterop virtualPortGroup,
                                          NetworkAdapterInterop adapter);
        /// <summary>
        /// Distributed port group variant of the attach call.
        /// </summary>
        TaskInterop AttachNetworkAdapter(DistributedPortGroupInterop distributedPortGroup,
                                          NetworkAdapterInterop adapter);

        /// <summary>
        /// Subnet variant; it takes both an assign flag and an unassign flag for the external IP
        /// along with the address string.
        /// </summary>
        TaskInterop AttachNetworkAdapter(NetworkAdapterInterop adapter, Subnet subnet, bool autoAssignExternalIp, bool unassignExternalIp, string externalIp);

        #endregion

        #region VirtualHardDisks

        /// <summary>
        /// Takes the owning VM's uid and a disk and returns a disk object in its place.
        /// </summary>
        HardDiskInterop RefreshVirtualHardDisk(string vmUid, HardDiskInterop disk);

        /// <summary>
        /// Takes a VM id and a list of disks and returns an array of disks.
        /// </summary>
        HardDiskInterop[] VerifyHardDiskOwner(string vmId, IList<HardDiskInterop> diskList);

        /// <summary>
        /// Every parameter after idFilterList defaults to null, and nameFilter comes last here
        /// instead of before the id filter as in the other queries, so callers using positional
        /// arguments must follow this order.
        /// </summary>
        IEnumerable<HardDiskInterop> GetVirtualHardDisk(IEnumerable<string> parentUidList,
                                                 IEnumerable<string> dnFilterList,
                                                 string[] idFilterList,
                                                 IList<DatastoreInterop> datastore = null,
                                                 IList<string> datastorePath = null,
                                                 IList<DatastoreItemInterop> datastoreItem = null,
                                                 IList<DiskType> diskTypeFilterList = null,
                                                 string[] nameFilter = null);

        /// <summary>
        /// Size is given in KB as a long; AdvancedOption[] comes after the async flag, and the
        /// storage format is nullable while persistence and disk type are required.
        /// </summary>
        TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm,
                                        StorageResourceInterop storage,
                                        long sizeKB,
                                        PersistencePolicy persistence,
                                        DiskType diskType,
                                        VirtualDiskStorageFormat? storageFormat,
                                        string deviceName,
                                        ScsiControllerInterop scsiController,
                                        bool isRequestedAsync,
                                        AdvancedOption[] options);

        /// <summary>
        /// Adds a storage policy and a key provider ahead of the async flag.
        /// </summary>
        TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm,
                                        StorageResourceInterop storage,
                                        long sizeKB,
                                        PersistencePolicy persistence,
                                        DiskType diskType,
                                        VirtualDiskStorageFormat? storageFormat,
                                        string deviceName,
                                        ScsiControllerInterop scsiController,
                                        StoragePolicyInterop storagePolicy,
                                        KeyProviderInterop keyProvider,
                                        bool isRequestedAsync,
                                        AdvancedOption[] options);

        /// <summary>
        /// Adds a nullable sector size after the storage format, otherwise matching the policy and
        /// key provider overload.
        /// </summary>
        TaskInterop NewVirtualHardDisk(VirtualMachineInterop vm,
                                        StorageResourceInterop storage,
                                        long sizeKB,
                                        PersistencePolicy persistence,
                                        DiskType diskType,
                                        VirtualDiskStorageFormat? storageFormat,
                                        VirtualDiskSectorSize? sectorSize,
                                        string deviceName,
                                        ScsiControllerInterop scsiController,
                                        StoragePolicyInterop storagePolicy,
                                        KeyProviderInterop keyProvider,
                                        bool isRequestedAsync,
                                        AdvancedOption[] options);

        /// <summary>
        /// Attaches a disk from an existing path and returns the disk itself rather than a task,
        /// even though it takes an async flag.
        /// </summary>
        HardDiskInterop NewVirtualHardDisk(VirtualMachineInterop vm, string diskPath, PersistencePolicy persistence, ScsiControllerInterop scsiController, bool isRequestedAsync);

        /// <summary>
        /// Attaches a VDisk on a given SCSI controller and returns the resulting disk directly,
        /// with no async flag.
        /// </summary>
        HardDiskInterop AttachVDisk(VirtualMachineInterop vm, ScsiControllerInterop scsiController, VDisk vDisk);

        /// <summary>
        /// Carries resize, persistence, guest-side options through a helper VM with guest
        /// credentials as a SecureString and a tools wait in seconds, plus inflate, relocation,
        /// format, controller, zero-out and guest partition resize flags; sizeKB and persistence
        /// are nullable.
        /// </summary>
        TaskInterop SetVirtualHardDisk(HardDiskInterop hardDisk,
                                       long? sizeKB,
                                       PersistencePolicy? persistence,
                                       VirtualMachineInterop helperVM,
                                       string partition,
                                       string guestUserName,
                                       SecureString guestPassword,
                                       int toolsWaitSeconds,
                                       bool inflate,
                                       DatastoreInterop datastore,
                                       VirtualDiskStorageFormat? storageFormat,
                                       ScsiControllerInterop scsiController,
                                       bool zeroOut,
                                       bool resizeGuestPartition,
                                       bool isRequestedAsync);

        // Keep for backward compatibility with PowerCLI.
        [System.Obsolete("hostUserName and hostPassword parameters of SetVirtualHardDisk method being ignored on VC versions after 4.0. Use the overload without these parameters")]
        TaskInterop SetVirtualHardDisk(HardDiskInterop hardDisk,
            long? sizeKB,
            PersistencePolicy? persistence,
            VirtualMachineInterop helperVM,
            string partition,
            string hostUserName,
            SecureString hostPassword,
            string guestUserName,
            SecureString guestPassword,
            int toolsWaitSeconds,
            bool inflate,
            DatastoreInterop datastore,
            VirtualDiskStorageFormat? storageFormat,
            ScsiControllerInterop scsiController,
            bool zeroOut,
            bool resizeGuestPartition,
            bool isRequestedAsync);

        /// <summary>
        /// Storage policy and key provider are both required parameters here.
        /// </summary>
        TaskInterop EncryptVirtualHardDisk(HardDiskInterop hardDisk, StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider, bool isRequestedAsync);

        /// <summary>
        /// storagePolicy defaults to null and sits after the async flag because C# requires
        /// optional parameters to come last.
        /// </summary>
        TaskInterop DecryptVirtualHardDisk(HardDiskInterop hardDisk, bool isRequestedAsync, StoragePolicyInterop storagePolicy = null);

        /// <summary>
        /// Copies to a destination path with a nullable target format; force is a separate required
        /// flag.
        /// </summary>
        TaskInterop CopyVirtualHardDisk(HardDiskInterop hardDisk, string destinationPath, VirtualDiskStorageFormat? destinationDiskFormat, bool force, bool isRequestedAsync);


        /// <summary>
        /// Moves the disk to another storage resource with a nullable target format.
        /// </summary>
        TaskInterop MoveHardDisk(HardDiskInterop hardDisk,
                                       StorageResourceInterop datastore,
                                       VirtualDiskStorageFormat? storageFormat,
                                       bool isRequestedAsync);

        #endregion

        #region Passthrough Device

        /// <summary>
        /// Returns an array rather than an IEnumerable; name and id are arrays and the type filter
        /// is nullable.
        /// </summary>
        PassThroughDeviceInterop[] GetPassthroughDevice(VIObjectInterop location,
                                                        string[] name,
                                                        string[] id,
                                                        PassthroughDeviceType? type);

        /// <summary>
        /// Returns the added device directly, not a task.
        /// </summary>
        PassThroughDeviceInterop AddPassthroughDevice(VirtualMachineInterop vm,
                                                      PassThroughDeviceInterop device);

        /// <summary>
        /// Returns nothing, so callers get no task to wait on.
        /// </summary>
        void RemovePassthroughDevice(PassThroughDeviceInterop device);

        #endregion

        #region controllers

        /// <summary>
        /// Parameter order differs from the other queries: ids come second, then disks, then
        /// distinguished names and names.
        /// </summary>
        IEnumerable<ScsiControllerInterop> GetScsiController(
            IEnumerable<string> parentUidList,
            string[] idFilterList,
            IEnumerable<HardDiskInterop> hardDiskList,
            IEnumerable<string> dnFilterList,
            string[] nameFilter);

        /// <summary>
        /// Takes the hard disks to place on the new controller and a MessageHelper in addition to
        /// type and bus sharing mode.
        /// </summary>
        TaskInterop NewScsiController(VirtualMachineInterop vm,
                                      List<HardDiskInterop> hardDiskList,
                                      ScsiControllerType type,
                                      ScsiBusSharingMode busSharingMode,
                                      bool isRequestedAsync,
                                      MessageHelper messageHelper);

        /// <summary>
        /// Type and bus sharing mode are nullable here, unlike in NewScsiController.
        /// </summary>
        TaskInterop SetScsiController(ScsiControllerInterop scsiController,
                                      ScsiControllerType? type,
                                      ScsiBusSharingMode? busSharingMode,
                                      bool isRequestedAsync);
        #endregion
    }
}
