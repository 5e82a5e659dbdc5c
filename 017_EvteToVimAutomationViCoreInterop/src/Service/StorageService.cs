/*
 * Declares storage operations on hosts. These cover datastore lookup and creation of NFS, VMFS and
 * VVol datastores, datastore clusters, host storage and disk partitions, SCSI LUNs and their
 * paths, diagnostic partitions, HBAs, iSCSI targets with CHAP settings, and file download. Lookups
 * come in array and streaming IEnumerable forms and take filters as object lists, names, ids or
 * tags. Most Set methods return an object of the type they were given, though
 * SetDatastoreMaintenanceMode returns a TaskInterop.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using VMHost = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface StorageService
    {
        /// <summary>
        /// The array form and the first stream overload take the same filters; the second stream
        /// overload swaps the id array for a tag list.
        /// </summary>
        DatastoreInterop[] GetDatastore(IList<VIObjectCoreInterop> objectList, IList<string> nameList, string[] idList, bool refresh);

        IEnumerable<DatastoreInterop> GetDatastoreStream(IList<VIObjectCoreInterop> objectList, IList<string> nameList, string[] idList, bool refresh);

        IEnumerable<DatastoreInterop> GetDatastoreStream(IList<VIObjectCoreInterop> objectList, IList<string> nameList, bool refresh, IList<TagInterop> tagList);

        /// <summary>
        /// The nullable bool and int let a call pass either setting without the other, alongside
        /// the name.
        /// </summary>
        DatastoreInterop SetDatastore(DatastoreInterop datastore, string name, bool? storageIOControlEnabled, int? congestionThresholdMillisecond);

        /// <summary>
        /// Both mode flags are nullable, and the call returns a TaskInterop.
        /// </summary>
        TaskInterop SetDatastoreMaintenanceMode(DatastoreInterop datastore, bool? maintenanceMode, bool? evacuateAutomatically, bool isRequestedAsync);

        TaskInterop RemoveDatastore(DatastoreInterop datastore, VMHost host);

        DatastoreInterop NewNfsDatastore(VMHost host, string name, string nfsHost, string path, bool readOnly);

        /// <summary>
        /// This overload accepts several NFS host names, a Kerberos flag and an NFS Version, where
        /// the first takes a single host string.
        /// </summary>
        DatastoreInterop NewNfsDatastore(VMHost host, string name, string[] nfsHost, string path, bool readOnly, bool isKerberosAuth, Version nfsVersion);

        DatastoreInterop NewVmfsDatastore(VMHost host, string name, string path, int blockSizeMb);

        /// <summary>
        /// Same inputs as the previous overload, plus a VMFS Version.
        /// </summary>
        DatastoreInterop NewVmfsDatastore(VMHost host, string name, string path, int blockSizeMb, Version vmfsVersion);

        DatastoreInterop NewVvolDatastore(VMHost host, string name, string containerId);

        TaskInterop MoveDatastore(DatastoreInterop datastore, VIObjectInterop destination);

        /// <summary>
        /// Its Obsolete message names the id-and-name and related-object-and-name overloads as
        /// replacements; the filters here are typed arrays of containers, VMs and templates.
        /// </summary>
        [Obsolete("This method is deprecated. Use the other two overloads instead - [IdList and Name] or [RelatedObjectList and Name].")]
        IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(
            string[] idFilter,
            string[] nameFilter,
            VIContainer[] containerFilter,
            VirtualMachine[] vmFilter,
            EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Template[] templateFilter);

        IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(VIObjectInterop[] relatedObjectList, string[] nameFilter);

        IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(VIObjectInterop[] relatedObjectList, string[] nameFilter, IList<TagInterop> tagList);

        IEnumerable<DatastoreClusterInterop> GetDatastoreClusterStream(string[] idList, string[] nameFilter);

        /// <summary>
        /// Also obsolete; its message points to the stream overloads, whose result a caller may
        /// collect into an array.
        /// </summary>
        [Obsolete("Use some of the GetDatastoreClusterStream overloads instead (optionally collect the stream to array).")]
        DatastoreClusterInterop[] GetDatastoreCluster(
            string[] idFilter,
            string[] nameFilter,
            VIContainer[] containerFilter,
            VirtualMachine[] vmFilter,
            EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Template[] templateFilter);

        DatastoreClusterInterop NewDatastoreCluster(string name, VIContainer location);

        void RemoveDatastoreCluster(DatastoreClusterInterop datastoreCluster);

        /// <summary>
        /// Every tuning argument is nullable so it can be omitted, including the automation level
        /// as a nullable DrsAutomationLevel.
        /// </summary>
        DatastoreClusterInterop SetDatastoreCluster(DatastoreClusterInterop datastoreCluster, string name, int? ioLatencyThresholdMillisecond, bool? ioLoadBalanceEnabled, DrsAutomationLevel? sdrsAutomationLevel, int? spaceUtilizationThresholdPercent);

        /// <summary>
        /// rescanAllHBA and rescanVMFS are separate flags from refresh.
        /// </summary>
        VMHostStorageInfoInterop GetHostStorage(VMHost host, bool refresh, bool rescanAllHBA, bool rescanVMFS);

        /// <summary>
        /// Gets the id of the host by the storage system id.
        /// </summary>
        /// <param name="storageSystemId">The storage system ID</param>
        string GetHostIdByStorageSystemId(string storageSystemId);

        VMHostStorageInfoInterop SetVMHostStorage(VMHostStorageInfoInterop hostStorageInfo, bool softwareIScsiEnabled);

        /// <summary>
        /// Takes a partition interop plus a volume name and returns a VMHostDiskPartition, a
        /// different type from its argument.
        /// </summary>
        VMHostDiskPartition FormatVMHostDiskPartition(string volumeName, VMHostDiskPartitionInterop partition);

        /// <summary>
        /// lunType defaults to null only on this host overload; the HBA and datastore overloads
        /// require it.
        /// </summary>
        ScsiLunInterop[] GetScsiLun(VMHost host, string[] key, string[] canonicalName, string[] lunType = null);

        ScsiLunInterop[] GetScsiLun(HbaInterop hba, string[] key, string[] canonicalName, string[] lunType);

        ScsiLunInterop[] GetScsiLun(DatastoreInterop datastore, string[] key, string[] canonicalName, string[] lunType);

        /// <summary>
        /// Every setting except the preferredPath string is nullable, so a call can supply any
        /// subset of them.
        /// </summary>
        ScsiLunInterop SetScsiLun(
            ScsiLunInterop scsiLun,
            ScsiLunMultipathPolicy? multipathPolicy,
            string preferredPath,
            int? commandsToSwitchPath,
            int? blocksToSwitchParh,
            bool? isLocal,
            bool? isSsd,
            bool? isLocatorLedOn,
            bool? erasePartitions);

        ScsiLunPathInterop[] GetScsiLunPath(ScsiLunInterop scsiLun, string[] name);

        /// <summary>
        /// active is nullable but preferred is a plain bool, so every call passes a preferred
        /// value.
        /// </summary>
        ScsiLunPathInterop SetScsiLunPath(ScsiLunPathInterop lunPath, bool? active, bool preferred);

        /// <summary>
        /// The all flag is a plain bool passed with the host.
        /// </summary>
        VMHostDiagnosticPartitionInterop[] GetVmHostDiagnosticPartition(VMHost host, bool all);

        VMHostDiagnosticPartitionInterop SetVmHostDiagnosticPartition(VMHostDiagnosticPartitionInterop partition, bool active);

        /// <summary>
        /// One overload scopes the HBA lookup to a host; the other takes only device and type
        /// filters.
        /// </summary>
        HbaInterop[] GetVMHostHba(VMHost host, string[] device, HbaType[] type);

        HbaInterop[] GetVMHostHba(string[] device, HbaType[] type);

        IScsiHbaInterop[] GetVMHostIScsiHba(string[] name);

        /// <summary>
        /// Each CHAP and mutual CHAP name is paired with an isDefault bool, while the CHAP type and
        /// the mutual flag are nullable.
        /// </summary>
        IScsiHbaInterop SetVMHostIScsiHba(IScsiHbaInterop iScsiHba, string iScsiName, ChapType? chapType, string chapName, bool isChapNameDefault, string chapPassword, bool? mutualChapEnabled, string mutualChapName, bool isMutualChapNameDefault, string mutualChapPassword);

        /// <summary>
        /// As with GetVMHostHba, one overload names the iSCSI HBA and the other omits it.
        /// </summary>
        IScsiHbaTargetInterop[] GetIScsiHbaTarget(
            IScsiHbaInterop iScsiHba,
            IScsiHbaTargetType[] targetTypeList,
            string[] ipEndPointList);

        IScsiHbaTargetInterop[] GetIScsiHbaTarget(
            IScsiHbaTargetType[] targetTypeList,
            string[] ipEndPointList);

        void RemoveIScsiHbaTarget(IScsiHbaTargetInterop target);

        /// <summary>
        /// Address and port identify the new target, while the CHAP type and the enable and inherit
        /// flags are nullable.
        /// </summary>
        IScsiHbaTargetInterop NewIScsiHbaTarget(
            IScsiHbaInterop iScsiHba,
            string address,
            int port,
            IScsiHbaTargetType type,
            string iScsiName,
            ChapType? chapType,
            string chapName,
            string chapPassword,
            bool? mutualChapEnabled,
            string mutualChapName,
            string mutualChapPassword,
            bool? inheritChap,
            bool? inheritMutualChap);

        /// <summary>
        /// Unlike NewIScsiHbaTarget, this takes isDefault flags for both CHAP names, matching
        /// SetVMHostIScsiHba.
        /// </summary>
        IScsiHbaTargetInterop SetIScsiHbaTarget(
            IScsiHbaTargetInterop target,
            ChapType? chapType,
            string chapName,
            bool isChapNameDefault,
            string chapPassword,
            bool? mutualChapEnabled,
            string mutualChapName,
            bool isMutualChapNameDefault,
            string mutualChapPassword,
            bool? inheritChap,
            bool? inheritMutualChap);

        /// <summary>
        /// GetVMHostDisk goes from a LUN to disks and GetVMHostDiskPartition from a disk to
        /// partitions, the type FormatVMHostDiskPartition accepts.
        /// </summary>
        VMHostDiskInterop[] GetVMHostDisk(ScsiLunInterop scsiLun);

        VMHostDiskPartitionInterop[] GetVMHostDiskPartition(VMHostDiskInterop vmHostDisk);

        /// <summary>
        /// Takes a session secret string, separate progress and completion handlers and a
        /// certificate validation handler, and returns a TaskInterop.
        /// </summary>
        TaskInterop DownloadFile(
            string sourcePath,
            string destinationPath,
            string sessionSecret,
            EventHandler<EvteTo.Http.Handlers.HttpProgressEventArgs> progressChangedHandler,
            EventHandler<System.ComponentModel.AsyncCompletedEventArgs> completedEventHandler,
            IServerCertificateValidationHandler validationHandler);
    }
}
