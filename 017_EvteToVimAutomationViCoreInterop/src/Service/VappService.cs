/*
 * Declares the contract for vApp work on a server: exporting, reading OVF configuration and
 * properties, importing, creating, copying, changing, removing, starting, stopping and moving.
 * Most operations return a TaskInterop, but SetVApp returns the changed VAppInterop and the OVF
 * readers return configuration data. GetOvfProperty takes the OvfConfigurationInterop that either
 * GetOvfConfiguration overload produces. Overload families differ by added parameters such as disk
 * format, OVF property table, inventory folder or hash algorithm. The file also declares a void
 * delegate that receives a VIServerInterop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Ovf;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Ovf;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Implementations must supply every overload below, so adding a member here breaks every class
    /// that implements this interface.
    /// </summary>
    public interface VappService
    {
        #region vApp Operations

        /// <summary>
        /// Marked obsolete with no message, so callers get a compiler warning; it takes the vApp
        /// itself rather than an export lease.
        /// </summary>
        [Obsolete()]
        TaskInterop ExportVApp(VAppInterop vApp, string destination, string name, string description, bool force, VAppStorageFormat appStorageFormat);

        /// <summary>
        /// Same as the next overload without a hash algorithm choice; the attribute message steers
        /// callers there.
        /// </summary>
        [Obsolete("Use the overload that takes an SHAAlgorithm parameter.")]
        TaskInterop ExportVApp(ObtainExportLease exportLease, string destination, string name, string description, bool force, VAppStorageFormat appStorageFormat);

        /// <summary>
        /// The SHAAlgorithm argument is the only difference from the obsolete lease-based overload
        /// above.
        /// </summary>
        TaskInterop ExportVApp(ObtainExportLease exportLease, string destination, string name, string description, bool force, VAppStorageFormat appStorageFormat, SHAAlgorithm shaAlgorithm);

        /// <summary>
        /// Reads the configuration from a single string argument.
        /// </summary>
        OvfConfigurationInterop GetOvfConfiguration(string ovf);

        /// <summary>
        /// Reads the configuration from a content library item, given the container it would be
        /// placed into.
        /// </summary>
        OvfConfigurationInterop GetOvfConfiguration(ContentLibraryItemInterop contentLibraryItem, VIContainerInterop target);

        /// <summary>
        /// Expects a configuration returned by one of the two GetOvfConfiguration overloads.
        /// </summary>
        List<OvfPropertyInterop> GetOvfProperty(OvfConfigurationInterop ovfConfiguration);

        /// <summary>
        /// Shortest import overload; the next four each add one or two trailing parameters such as
        /// force, disk format, property table or inventory folder.
        /// </summary>
        TaskInterop ImportVApp(FileInfo ovfDescriptor, Inventory.VMHostInterop host, DatastoreManagement.StorageResourceInterop datastore, VIContainerInterop location, string importName);

        TaskInterop ImportVApp(FileInfo ovfDescriptor, Inventory.VMHostInterop host, DatastoreManagement.StorageResourceInterop datastore, VIContainerInterop location, string importName, bool force);

        /// <summary>
        /// The disk format is nullable, so a caller may pass null for it.
        /// </summary>
        TaskInterop ImportVApp(FileInfo ovfDescriptor, Inventory.VMHostInterop host, DatastoreManagement.StorageResourceInterop datastore, VIContainerInterop location, string importName, VirtualDiskStorageFormat? diskStorageFormat, bool force);

        /// <summary>
        /// ovfPropertySpec is an untyped Hashtable, so key and value types are not checked at
        /// compile time.
        /// </summary>
        TaskInterop ImportVApp(FileInfo ovfDescriptor, Inventory.VMHostInterop host, DatastoreManagement.StorageResourceInterop datastore, VIContainerInterop location, string importName, VirtualDiskStorageFormat? diskStorageFormat, Hashtable ovfPropertySpec, bool force);

        /// <summary>
        /// Adds an inventory folder alongside the resource location, so placement in the inventory
        /// and in resources are given separately.
        /// </summary>
        TaskInterop ImportVApp(FileInfo ovfDescriptor, Inventory.VMHostInterop host, DatastoreManagement.StorageResourceInterop datastore, VIContainerInterop location, FolderContainerInterop inventoryLocation, string importName, VirtualDiskStorageFormat? diskStorageFormat, Hashtable ovfPropertySpec, bool force);

        /// <summary>
        /// Every CPU and memory setting is nullable; units follow the names: MHz for CPU and MB for
        /// memory.
        /// </summary>
        TaskInterop NewVApp(VIContainerInterop location, string name, int? numCpuShares, long? cpuReservationMhz, bool? cpuExpandableReservation, long? cpuLimitMhz, SharesLevel? cpuSharesLevel, int? numMemShares, long? memReservationMB, bool? memExpandableReservation, long? memLimitMB, SharesLevel? memSharesLevel);

        /// <summary>
        /// Same as the overload above plus an inventory folder for the new vApp.
        /// </summary>
        TaskInterop NewVApp(VIContainerInterop location, FolderContainerInterop inventoryLocation, string name, int? numCpuShares, long? cpuReservationMhz, bool? cpuExpandableReservation, long? cpuLimitMhz, SharesLevel? cpuSharesLevel, int? numMemShares, long? memReservationMB, bool? memExpandableReservation, long? memLimitMB, SharesLevel? memSharesLevel);

        /// <summary>
        /// The final flag chooses whether the returned task runs asynchronously; the later
        /// overloads add disk format and inventory folder.
        /// </summary>
        TaskInterop CopyVApp(VAppInterop vAppToCopy, string name, VIContainerInterop location, VMHostInterop host, DatastoreInterop datastore, bool runAsynch);

        TaskInterop CopyVApp(VAppInterop vAppToCopy, string name, VIContainerInterop location, VMHostInterop host, DatastoreInterop datastore, VirtualDiskStorageFormat? diskStorageFormat, bool runAsync);

        TaskInterop CopyVApp(VAppInterop vAppToCopy, string name, VIContainerInterop location, FolderContainerInterop inventoryLocation, VMHostInterop host, DatastoreInterop datastore, VirtualDiskStorageFormat? diskStorageFormat, bool runAsync);

        /// <summary>
        /// Returns the vApp rather than a task and takes no async flag, unlike the other change
        /// operations here.
        /// </summary>
        VAppInterop SetVApp(VAppInterop target, string name, int? numCpuShares, long? cpuReservationMhz, bool? cpuExpandableReservation, long? cpuLimitMhz, SharesLevel? cpuSharesLevel, int? numMemShares, long? memReservationMB, bool? memExpandableReservation, long? memLimitMB, SharesLevel? memSharesLevel);

        /// <summary>
        /// deleteFromDisk is a plain bool, so every call must choose it explicitly.
        /// </summary>
        TaskInterop RemoveVApp(VAppInterop vApp, bool deleteFromDisk, bool shouldRunAsync);

        TaskInterop StartVApp(VAppInterop vApp, bool runAsync);

        /// <summary>
        /// force is a separate flag from the async one.
        /// </summary>
        TaskInterop StopVApp(VAppInterop vApp, bool force, bool runAsynch);

        TaskInterop MoveVApp(VAppInterop vApp, VIContainerInterop destination, bool runAsynch);

        #endregion vApp Operations
    }

    /// <summary>
    /// Handlers receive only the server object and return nothing.
    /// </summary>
    public delegate void ViServerConnectedEventHandler(VIServerInterop server);
}
