using System;
using System.IO;
using System.Collections.Generic;
using System.Security;
using Task = EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using Host = EvteTo.VimAutomation.ViCore.Interop.V1.Host;

using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

using EvacuationMode = EvteTo.VimAutomation.ViCore.Types.V1.Vsan.VsanDataMigrationMode;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
using VMHost = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using Network = EvteTo.VimAutomation.ViCore.Types.V1.Network.Network;
using EvteTo.VimAutomation.Sdk.Types.V1;
using System.Collections;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using VsanStoragePoolDisk = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk;
using RemoteVsanServerClusterConfig = EvteTo.VimAutomation.Storage.Types.V1.Vsan.RemoteVsanServerClusterConfig;
using VsanBaselinePreferenceType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanBaselinePreferenceType;
using VsanCapacityReservationState = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanCapacityReservationState;
using VsanStorageWorkloadType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStorageWorkloadType;
using VsanFileShareAccessType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService.VsanFileShareAccessType;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>
    /// Service contract for the storage cluster: queries return interop wrappers, while changes
    /// return tasks that finish on the server. Implementations are expected to hold no state
    /// between calls, so every call carries the objects it works on.
    /// </summary>
    public interface VsanService
    {
        /// <summary>
        /// Convert the VSAN task result to the corresponding out-put interop object
        /// </summary>
        /// <param name="task">Vim task object type, which contains the result object</param>
        /// <param name="taskInfo">Interop task info object type</param>
        /// <param name="convertedResult">The converted out-put object</param>
        bool VsanTaskResultConverter(ViCore.Interop.V1.Task.TaskInterop task, Sdk.Interop.V1.Task.TaskInfo taskInfo, out Object convertedResult);

        bool InitializeDisksResultConverter(ViCore.Interop.V1.Task.TaskInterop task, Sdk.Interop.V1.Task.TaskInfo taskInfo, out object convertedResult);

        bool RemoveDiskResultConverter(TaskInterop task, Sdk.Interop.V1.Task.TaskInfo taskInfo, out object convertedResult);

        IEnumerable<VsanPerformanceContributorInterop> GetVsanPerformanceContributor(Cluster cluster, DateTime startTime, DateTime endTime, VsanPerfContributorEntityType entity, VsanPerfContributorMetricIdType metricId, int? entityCountLimit);

        /// <summary>
        /// Get the vsan storage pool disk
        /// </summary>
        /// <param name="vmhosts">VMHosts, which the vsan storage pool disk exists or the disks are going to be claimed</param>
        /// <param name="diskCanonicalNames">Unique name of the disk</param>
        /// <param name="vsanStoragePoolDiskType">The vsan claim type of the disk</param>
        /// <returns>One or many vsan storage pool disks</returns>
        IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(VMHostInterop[] vmhosts, string[] diskCanonicalNames, VsanStoragePoolDiskType? vsanStoragePoolDiskType);

        /// <summary>
        /// Get the vsan storage pool disk
        /// </summary>
        /// <param name="clusters">Clusters, which the vsan storage pool disk exists or the disks are going to be claimed</param>
        /// <param name="diskCanonicalNames">Unique name of the disk</param>
        /// <param name="vsanStoragePoolDiskType">The vsan claim type of the disk</param>
        /// <returns>One or many vsan storage pool disks</returns>
        IEnumerable<VsanStoragePoolDiskInterop> GetVsanStoragePoolDisk(ClusterInterop[] clusters, string[] diskCanonicalNames, VsanStoragePoolDiskType? vsanStoragePoolDiskType);

        IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(VMHostInterop[] vmhosts, string[] diskCanonicalNames);

        IEnumerable<VsanDirectDiskInterop> GetVsanDirectDisk(ClusterInterop[] clusters, string[] diskCanonicalNames);

        /// <summary>
        /// Get Vsan Direct Disk by Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        IEnumerable<VsanDirectDiskInterop> GetVsanDirectDiskById(string[] Id);

        TaskInterop NewVsanDirectDisk(VMHostInterop host, string diskCanonicalName);

        /// <summary>
        /// Get the vsan disk group by name list
        /// </summary>
        /// <param name="cluster">The cluster the disk group belongs to</param>
        /// <param name="nameList">Unique name of the disks in a disk group</param>
        /// <returns>Vsan disk group</returns>
        IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroup(ClusterInterop[] cluster, string[] nameList);

        /// <summary>
        /// Get the vsan disk group by Id 
        /// </summary>
        /// <param name="id">Id of the vsan disk group</param>
        /// <returns></returns>
        IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupById(string[] id);

        /// <summary>
        /// Get the vsan disk group by name list from the vmhost
        /// </summary>
        /// <param name="vmhosts">VMHosts the disk group belongs to</param>
        /// <param name="canonicalName">Unique name of the disks in a disk group</param>
        /// <returns>Vsan disk group</returns>
        IEnumerable<VsanDiskGroupInterop> GetVsanDiskGroupByVMHost(VMHostInterop[] vmhosts, string[] canonicalName);

        IEnumerable<VsanHCIMeshDatastoreSourceInterop> GetVsanHCIMeshDatastoreSource(string[] vcHost);

        IEnumerable<VsanHCIMeshDatastoreInterop> GetVsanHCIMeshDatastore(VsanHCIMeshDatastoreSource[] vsanHCIMeshDatastoreSource);

        /// <summary>
        /// Build a vsan disk group
        /// </summary>
        /// <param name="host">The host the disk group is going to add to</param>
        /// <param name="solidStateDiskCanonicalName">Cache tier disk's cononical name</param>
        /// <param name="hardDiskCanonicalName">Capacity tier disk's cononical name</param>
        /// <returns>A task</returns>
        TaskInterop NewVsanDiskGroup(VMHostInterop host, string solidStateDiskCanonicalName, string[] hardDiskCanonicalName);

        /// <summary>
        /// NewVsanHCIMeshDatastoreSource
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="vCHost"></param>
        /// <returns></returns>
        TaskInterop NewVsanHCIMeshDatastoreSource(string user, string password, string vCHost);

        /// <summary>
        /// Add vsan storage pool disks into a VMHost storage pool
        /// </summary>
        /// <param name="host">The host the storage pool is going to add</param>
        /// <param name="diskCanonicalNames">Claimed Disk Cononical name's</param>
        /// <param name="vsanStoragePoolDiskType">The type of storagepool disk</param>
        /// <returns>A task</returns>
        TaskInterop AddVsanStoragePoolDisk(VMHostInterop host, string[] diskCanonicalNames, VsanStoragePoolDiskType vsanStoragePoolDiskType);

        /// <summary>
        /// Removes storage pool disks and returns one task per removal call rather than a single
        /// task, so a caller must watch every entry in the list. The purpose string and the
        /// evacuation mode are passed on unchanged for each disk, so all disks in one call share
        /// the same data migration behaviour.
        /// </summary>
        List<TaskInterop> RemoveVsanStoragePoolDisk(VsanStoragePoolDisk[] vsanStoragePoolDisk, string purpose, EvacuationMode action);

        /// <summary>
        /// Enable vSAN capacity volume on a vSAN cluster
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="remoteDatastores"></param>
        /// <param name="remoteVsanServerClusterConfig"></param>
        /// <returns></returns>
        TaskInterop AddVsanRemoteDatastore(ClusterInterop cluster, Datastore[] remoteDatastores, RemoteVsanServerClusterConfig remoteVsanServerClusterConfig);

        /// <summary>
        /// Mounts datastores that are served by another vCenter through HCI mesh sources. The
        /// overload taking Datastore arrays covers datastores from the same vCenter. The two
        /// overloads differ only in element type, so a call with a null array literal is ambiguous
        /// at compile time and needs a cast.
        /// </summary>
        TaskInterop AddVsanRemoteDatastore(ClusterInterop cluster, VsanHCIMeshDatastore[] xvcDatastores);

        /// <summary>
        /// Remove vsan storage volume from the cluster
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="remoteDatastores"></param>
        /// <returns></returns>
        TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, Datastore[] remoteDatastores);
        /// <summary>
        /// Counterpart of the HCI mesh mount overload: it unmounts datastores from another vCenter,
        /// while the Datastore overload above handles those from the same vCenter. The same
        /// overload ambiguity for null applies.
        /// </summary>
        TaskInterop RemoveVsanRemoteDatastore(ClusterInterop cluster, VsanHCIMeshDatastore[] xvcDatastores);

        /// <summary>
        /// Remove Vsan direct Disk
        /// This function is a special version for removing the direct disk with the HostScsiDisk didn't existed in the VC inventory
        /// </summary>
        /// <param name="vsanDirectDisks"></param>
        /// <param name="cluster"></param>
        /// <param name="purpose"></param>
        /// <param name="action"></param>
        /// <returns>The task collection returned.</returns>
        List<TaskInterop> RemoveVsanDirectDisk(VsanDirectDisk[] vsanDirectDisks, ClusterInterop cluster, string purpose, EvacuationMode action);

        /// <summary>
        /// Removes direct disks given as host SCSI disks rather than as direct disk objects. The
        /// cluster argument names where the disks live, and purpose and action act as in the other
        /// removal methods. One task is returned per removal, so callers must wait on the whole
        /// list.
        /// </summary>
        List<TaskInterop> RemoveVsanDirectDiskByHostScsiDisk(HostScsiDisk[] vsanDirectDisks, ClusterInterop cluster, string purpose, EvacuationMode action);

        /// <summary>
        /// Unmount vsan HCI mesh datastore
        /// </summary>
        /// <param name="vsanHCIMeshDatastoreSource"></param>
        /// <returns></returns>
        List<TaskInterop> RemoveVsanHCIMeshDatastoreSource(VsanHCIMeshDatastoreSource vsanHCIMeshDatastoreSource, string user, string password);

        /// <summary>
        /// Remove the vsan disk group
        /// </summary>
        /// <param name="vsanDiskGroups">the disk group will be removed</param>
        /// <param name="action">The data migration mode</param>
        /// <returns>Task for remove operation</returns>
        List<TaskInterop> RemoveVsanDiskGroup(VsanDiskGroup[] vsanDiskGroups, EvacuationMode action = default(EvacuationMode));

        /// <summary>
        /// Both filters are arrays, and callers may pass either or both to narrow the result by
        /// disk canonical name and by owning disk group. The result is lazy, so enumerating it more
        /// than once may query the server again.
        /// </summary>
        IEnumerable<VsanDiskInterop> GetVsanDisk(string[] canonicalName, VsanDiskGroup[] vsanDiskGroup);
        /// <summary>
        /// Looks disks up by identifier alone, with no cluster scope. An id that matches nothing
        /// yields no element for that id rather than a placeholder.
        /// </summary>
        IEnumerable<VsanDiskInterop> GetVsanDiskById(string[] ids);
        /// <summary>
        /// Host scoped variant of the disk lookup. It takes the inventory VMHost type rather than
        /// VMHostInterop, unlike the storage pool and direct disk lookups, so callers holding
        /// interop objects must supply the matching inventory type.
        /// </summary>
        IEnumerable<VsanDiskInterop> GetVsanDiskByVMHost(VMHost[] vmhosts, string[] canonicalName);
        /// <summary>
        /// Components can be located through classic disks, storage pool disks or objects. Each
        /// array is an independent filter source, and callers may leave the ones they do not use
        /// empty or null.
        /// </summary>
        IEnumerable<VsanComponentInterop> GetVsanComponent(VsanDisk[] vsanDisks, VsanStoragePoolDisk[] vsanStoragePoolDisk, VsanObject[] vsanObjects);
        /// <summary>
        /// Get Vsan Component By Id
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        IEnumerable<VsanComponentInterop> GetVsanComponentById(string[] ids);

        /// <summary>
        /// Adds one capacity disk to an existing disk group. Only a canonical name is given, so the
        /// host is taken from the disk group itself.
        /// </summary>
        TaskInterop NewVsanDisk(VsanDiskGroup diskGroup, string canonicalName);

        /// <summary>
        /// Remove vsan disk from the disk group
        /// </summary>
        /// <param name="vsanDisk">vsan disk which will be removed</param>
        /// <param name="action">The data migration mode</param>
        /// <returns></returns>
        IEnumerable<TaskInterop> RemoveVsanDisk(VsanDisk[] vsanDisk, EvacuationMode action = default(EvacuationMode));

        /// <summary>
        /// Creates a fault domain from the given hosts under the given name. The operation runs as
        /// a server task, so the domain exists only once the returned task completes.
        /// </summary>
        TaskInterop NewVsanFaultDomain(VMHost[] vmHost, string name);

        /// <summary>
        /// All three filters are optional and combine to narrow the result: by cluster, by member
        /// host and by domain name.
        /// </summary>
        IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomain(ClusterInterop[] cluster = null, VMHostInterop[] vmHost = null, string[] name = null);
        /// <summary>
        /// Lookup by identifier, with no cluster scope.
        /// </summary>
        IEnumerable<VsanFaultDomainInterop> GetVsanFaultDomainById(string[] ids);
        /// <summary>
        /// Each fault domain removal yields its own task, and the list keeps the order of the input
        /// array.
        /// </summary>
        List<TaskInterop> RemoveVsanFaultDomain(VsanFaultDomain[] faultDomain);

        /// <summary>
        /// A single call can add hosts, remove hosts and rename the domain. All three changes are
        /// applied to the same fault domain inside one returned task.
        /// </summary>
        TaskInterop SetVsanFaultDomain(VsanFaultDomain faultDomain, VMHost[] vmHostsToAdd, string name, VMHost[] vmHostsToRemove);

        /// <summary>
        /// Get eligible disks of the specified hosts for vSAN ESA storage services configuration
        /// </summary>
        /// <param name="vmhost"></param>
        /// <returns></returns>
        IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(VMHostInterop[] vmhost);

        /// <summary>
        /// Filter out the eligible disks from the specified disks for vSAN ESA storage services configuration
        /// </summary>
        /// <param name="scsiLun"></param>
        /// <returns></returns>
        IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(ScsiLunInterop[] scsiLun);

        /// <summary>
        /// Get eligible disks of the specified hosts of the specified cluster for vSAN ESA storage services configuration
        /// </summary>
        /// <param name="cluster"></param>
        /// <returns></returns>
        IEnumerable<ScsiLunInterop> GetVsanEsaEligibleDisk(ClusterInterop[] cluster);

        /// <summary>
        /// Reads the current configuration of each cluster given. The element type here is the
        /// inventory Cluster type, not ClusterInterop.
        /// </summary>
        IEnumerable<VsanClusterConfigurationInterop> GetVsanClusterConfiguration(Cluster[] cluster = null);

        /// <summary>
        /// Every nullable or reference parameter left null means "leave this setting unchanged".
        /// Only the supplied values are sent. Several groups of settings depend on each other:
        /// stretched cluster with its witness host, witness disks and preferred fault domain; the
        /// iSCSI target service with its network, port, authentication and CHAP values; the file
        /// service with its network; and the remote and mesh datastore mount and unmount lists.
        /// Callers should therefore supply each group together. The CHAP secrets arrive as
        /// SecureString so that plain text is not kept in managed strings longer than needed.
        /// </summary>
        VsanClusterConfigurationInterop SetVsanClusterConfiguration(VsanClusterConfiguration clusterConfig, bool? enableSpaceEfficiency, bool? enableSpaceCompression, bool? allowReducedRedundancy, bool? enablePerfService, SpbmStoragePolicy statsObjectStoragePolicy, int? healthCheckIntervalMinutes, bool? enableStretchedCluster, VsanFaultDomain preferredFaultDomain, VMHost witnessHost, string witnessHostCacheDisk, string[] witnessHostCapacityDisk, string[] witnessHostStoragePoolDiskNames, bool? iscsiTargetServiceEnabled, bool? deconvergedNetConfigEnabled, string defaultNetworkInterface, int? defaultTcpPort, VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType, string defaultIncomingChapUser, SecureString defaultIncomingChapSecret, string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret, SpbmStoragePolicy storagePolicyForIscsiTargetService, string[] addSilentHealthCheck, string[] removeSilentHealthCheck, int? resyncTrafficLimitMbps, bool? siteReadLocalityEnabled, bool? customizedSwapObjectEnabled, bool? guestTrimUnmap, bool? largeClusterSupport, long? objectRepairTimerInMinutes, bool? proactiveRebalanceEnabled, int? proactiveRebalanceThreshold, VsanBaselinePreferenceType? vsanBaselinePreference, bool? fileServiceEnabled, Network fileServiceNetwork, VsanCapacityReservationState? hostRebuildReservationState, VsanCapacityReservationState? vsanOperationReservationState, VsanHealthCheckThreshold[] capacityThreshold, VsanIscsiVipConfiguration vsanIscsiVipConfig, bool? historicalHealthEnabled, Datastore[] mountRemoteDatastore, Datastore[] unmountRemoteDatastore, RemoteVsanServerClusterConfig remoteVsanServerClusterConfig, VsanHCIMeshDatastore[] mountXVCDatastore, VsanHCIMeshDatastore[] unmountXVCDatastore, Datastore[] remoteDatastores, VsanHCIMeshDatastore[] xvcDatastores, bool? vsanStorageEnabled);
        /// <summary>
        /// Upgrades the on-disk format of the whole cluster. Allowing reduced redundancy lets
        /// objects become partly inaccessible while the upgrade runs. Erasing disks before use
        /// makes the upgrade take longer.
        /// </summary>
        TaskInterop UpdateVsanDiskFormatVersion(Cluster cluster, bool? allowReducedRedundancy, bool? spaceEfficiencyEnabled, bool? encryptionEnabled, KeyProvider keyProvider, bool? eraseDiskbeforeUse, bool? skipHostRemediation);

        /// <summary>
        /// Loads the hardware compatibility database from a local file path instead of downloading
        /// it.
        /// </summary>
        void UpdateHclDatabase(string filePath);

        /// <summary>
        /// When storage policies are given, the space usage can be broken down per policy, in
        /// addition to the figures for each cluster.
        /// </summary>
        IEnumerable<VsanSpaceUsageInterop> GetVsanSpaceUsage(Cluster[] cluster, SpbmStoragePolicy[] storagePolicies);

        /// <summary>
        /// Returns one effective capacity entry per cluster that is queried.
        /// </summary>
        IEnumerable<VsanEffectiveCapacityInterop> GetVsanEffectiveCapacity(Cluster[] cluster);

        /// <summary>
        /// Test VsanVMCreation
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="timeoutSeconds"></param>
        /// <param name="useCache"></param>
        /// <returns></returns>
        VsanVMCreationTestResultInterop[] TestVsanVMCreation(Cluster[] cluster, int? timeoutSeconds, bool useCache);

        /// <summary>
        /// Test VsanNetworkPerformance
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="useCache"></param>
        /// <param name="durationInSecond"></param>
        /// <returns></returns>
        VsanNetworkPerformanceTestResultInterop[] TestVsanNetworkPerformance(Cluster[] cluster, bool useCache, int? durationInSecond);

        /// <summary>
        /// Runs the full health check for a cluster. The filters and the perspective narrow which
        /// results are returned. When the host array is null, the whole cluster is checked.
        /// vmCreateTimeout applies only to the VM creation sub-test.
        /// </summary>
        VsanClusterHealthTestResultInterop TestVsanClusterHealth(Cluster cluster, bool useCache, int? vmCreateTimeout, VsanClusterHealthResultFilter[] filter, VsanHealthPerspectiveType perspective, VMHost[] vmHost = null);

        /// <summary>
        /// Get Vsan Resyncing Component
        /// </summary>
        /// <param name="cluster"></param>
        /// <returns></returns>
        IEnumerable<VsanResyncingComponentInterop> GetResyncingComponent(ClusterInterop[] cluster);

        /// <summary>
        /// Gets the Vsan Resyncing Overview
        /// </summary>
        /// <param name="clusters">should not be null</param>
        /// <returns></returns>
        IEnumerable<VsanResyncingOverviewInterop> GetResyncingOverview(ClusterInterop[] clusters);

        /// <summary>
        /// Starts a storage performance test that runs in the background for testDurationSec
        /// seconds. Its results are read later with GetVsanStoragePerformanceResult, using the id
        /// of the task returned here.
        /// </summary>
        TaskInterop TestVsanStoragePerformance(Cluster cluster, int testDurationSec, SpbmStoragePolicy policy, VsanStorageWorkloadType workload);

        /// <summary>
        /// Fetches the results of an earlier storage performance run. taskId links them to that
        /// run, and count limits how many result entries are returned.
        /// </summary>
        VsanStoragePerformanceTestResultInterop GetVsanStoragePerformanceResult(Cluster cluster, int count, string taskId);

        /// <summary>
        /// Authentication type and CHAP values are given together. Incoming CHAP applies in both
        /// the one-way and the mutual modes, while outgoing CHAP is meaningful only for mutual
        /// authentication. A null port or network falls back to the cluster defaults set in the
        /// configuration.
        /// </summary>
        TaskInterop NewVsanIscsiTarget(ClusterInterop cluster, string iscsiQualifiedName, string alias, string networkName, int? tcpPort, SpbmStoragePolicyInterop storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType, string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret);

        /// <summary>
        /// The same settings are applied to every target given. addInitiators and removeInitiators
        /// change the list of allowed initiators for each target, and each target gets its own
        /// task.
        /// </summary>
        List<TaskInterop> SetVsanIscsiTarget(VsanIscsiTargetInterop[] iscsiTargets, string alias, string networkName, int? tcpPort, SpbmStoragePolicyInterop storagePolicy, VsanIscsiTargetAuthenticationType? authenticationType, string incomingChapUser, SecureString incomingChapSecret, string outgoingChapUser, SecureString outgoingChapSecret, string[] addInitiators, string[] removeInitiators);

        /// <summary>
        /// Targets can be filtered by cluster, by alias name and by iSCSI qualified name. The
        /// filters combine.
        /// </summary>
        IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTarget(ClusterInterop[] cluster = null, string[] names = null, string[] iscsiQualifiedNames = null);

        /// <summary>
        /// Lookup by identifier, with no cluster scope.
        /// </summary>
        IEnumerable<VsanIscsiTargetInterop> GetVsanIscsiTargetById(string[] id);

        /// <summary>
        /// Removes a single target. Its LUNs belong to the target, so callers should expect them to
        /// go with it.
        /// </summary>
        TaskInterop RemoveVsanIscsiTarget(VsanIscsiTargetInterop iscsiTarget);

        /// <summary>
        /// Creates a LUN on the given target. sizeGB is in gigabytes; for example, 1.5 asks for 1.5
        /// GB. When lunId is null, the service picks a free id.
        /// </summary>
        TaskInterop NewVsanIscsiLun(VsanIscsiTargetInterop iscsiTarget, int? lunId, string alias, decimal sizeGB, SpbmStoragePolicyInterop storagePolicy);

        /// <summary>
        /// LUNs can be selected by target or by cluster, then narrowed further by alias name or by
        /// LUN id.
        /// </summary>
        IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLun(VsanIscsiTargetInterop[] iscsiTargets, ClusterInterop[] clusters, string[] names, int[] lunIds);

        /// <summary>
        /// Lookup by identifier, with no target or cluster scope.
        /// </summary>
        IEnumerable<VsanIscsiLunInterop> GetVsanIscsiLunById(string[] id);

        /// <summary>
        /// Null arguments leave the matching setting unchanged. isOnline switches a LUN between the
        /// online and offline states. Each LUN is updated by its own task.
        /// </summary>
        List<TaskInterop> SetVsanIscsiLun(VsanIscsiLunInterop[] iscsiLuns, string alias, decimal? lunSizeGB, int? lunId, bool? isOnline, SpbmStoragePolicyInterop storagePolicy);

        /// <summary>
        /// Removes a single LUN, with one task for the whole removal.
        /// </summary>
        TaskInterop RemoveVsanIscsiLun(VsanIscsiLunInterop iscsiLun);

        /// <summary>
        /// Queues every object of the cluster for repair at once. The call returns without a task.
        /// </summary>
        void AddVsanObjectToRepairQueue(Cluster cluster);

        /// <summary>
        /// Queues only the objects with the given ids for repair.
        /// </summary>
        void AddVsanObjectToRepairQueueByIds(string[] ids);

        /// <summary>
        /// Returns runtime information for each cluster given.
        /// </summary>
        IEnumerable<VsanRuntimeInfoInterop> GetVsanRuntimeInfo(ClusterInterop[] cluster);

        /// <summary>
        /// Initiator groups can be filtered by cluster and by name.
        /// </summary>
        IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroup(ClusterInterop[] clusters = null, string[] names = null);

        /// <summary>
        /// Lookup by identifier, with no cluster scope.
        /// </summary>
        IEnumerable<VsanIscsiInitiatorGroupInterop> GetVsanIscsiInitiatorGroupById(string[] id);

        /// <summary>
        /// Creates the group and returns it directly instead of as a task, so the group can be used
        /// as soon as the call returns.
        /// </summary>
        VsanIscsiInitiatorGroupInterop NewVsanIscsiInitiatorGroup(ClusterInterop cluster, string initiatorGroupName);

        /// <summary>
        /// Removes the group in a direct call that returns no task.
        /// </summary>
        void RemoveVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop iscsiInitiatorGroup);

        /// <summary>
        /// Adds and removes initiator names for every group given, and returns the updated groups.
        /// </summary>
        IEnumerable<VsanIscsiInitiatorGroupInterop> SetVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop[] initiatorGroups, string[] addInitiators, string[] removeInitiators);

        /// <summary>
        /// Lists the links between targets and initiator groups. Either side can be used as a
        /// filter.
        /// </summary>
        IEnumerable<VsanIscsiInitiatorGroupTargetAssociationInterop> GetVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiTargetInterop[] iscsiTargets, VsanIscsiInitiatorGroupInterop[] initiatorGroups);

        /// <summary>
        /// Grants an initiator group access to a target. The link is returned directly, not as a
        /// task.
        /// </summary>
        VsanIscsiInitiatorGroupTargetAssociationInterop NewVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiTargetInterop iscsiTarget, VsanIscsiInitiatorGroupInterop initiatorGroup);

        /// <summary>
        /// Breaks the link between a target and an initiator group in a direct call.
        /// </summary>
        void RemoveVsanIscsiInitiatorGroupTargetAssociation(VsanIscsiInitiatorGroupTargetAssociation iscsiInitiatorGroupTargetsAssociations);

        /// <summary>
        /// Gets a list of values based on the scope and entity provided.
        /// </summary>
        /// <param name="_entity">Entity to provide values for.</param>
        /// <param name="_name">Unique name of the statistics counter.</param>
        /// <param name="_start">Start time of the values to return. If not set, the maximum duration of values is returned based on the interval.</param>
        /// <param name="_end">End time of the values to return. If not set, stats are collected until the current time.</param>
        /// <returns>StatSample</returns>
        IEnumerable<VsanStatSampleInterop> GetVsanStat(VIObjectCore[] _entity, String[] _name, DateTime _startTime, DateTime _endTime);

        /// <summary>
        /// Enables encryption on the vSAN cluster as a background task.
        /// </summary>
        /// <param name="cluster">The cluster to connect to. Required </param>
        /// <param name="enableEncryption">Enable Encryption.</param>
        /// <param name="eraseDisksBeforeUse">Erase disks on the vSAN cluster as part of encryption related disk format upgrade. Enabling this setting will increase the time required to upgrade the disk format.</param>
        /// <param name="allowReducedRedundancy">Allow reduced redundancy while upgrading disk format. Enabling this setting will allow partial inaccessibility of virtual machine objects while performing the upgrade.</param>
        /// <param name="keyProvider">Key management system (KMS) key provider to encrypt the vsan cluster.</param>
        /// <returns></returns>
        TaskInterop ConfigureEncryption(Cluster cluster, bool? enableEncryption, bool? eraseDisksBeforeUse, bool? allowReducedRedundancy, KeyProvider keyProvider);

        /// <summary>
        /// Reencrypts the data in the vSAN cluster using the target key. The data in the cluster will be reencrypted in the background.
        /// </summary>
        /// <param name="cluster">The cluster targeted for reencryption.</param>
        /// <param name="deepRekey">Enable deep rekey will reencrypt existing data with the latest key.</param>
        /// <param name="allowReducedRedundancy">Allow reduced redundancy while rekeying data in the cluster. Enabling this will allow partial inaccessibility of virtual machine objects.</param>
        /// <returns></returns>
        TaskInterop RekeyVsanClusterEncryption(Cluster cluster, bool deepRekey, bool? allowReducedRedundancy);

        /// <summary>
        /// Starts proactive rebalancing of data across the disks of the cluster.
        /// </summary>
        TaskInterop StartVsanClusterRebalance(Cluster cluster);

        /// <summary>
        /// Stops a rebalance that is in progress on the cluster.
        /// </summary>
        TaskInterop StopVsanClusterRebalance(Cluster cluster);

        /// <summary>
        /// Starts the relayout of the objects of the cluster, as a server task.
        /// </summary>
        TaskInterop StartVsanRelayoutObjects(Cluster cluster);

        /// <summary>
        /// Power on a vSAN cluster
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="powerOnReason"></param>
        /// <returns>PowerOn task for a vSAN cluster</returns>
        TaskInterop StartVsanCluster(Cluster cluster, string powerOnReason);

        /// <summary>
        /// Power off a vSAN cluster
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="powerOffReason"></param>
        /// <param name="infraVMs"></param>
        /// <returns>PowerOff task for a vSAN cluster</returns>
        TaskInterop StopVsanCluster(Cluster cluster, string powerOffReason, VirtualMachine[] infraVMs);

        /// <summary>
        /// Returns one power context per cluster queried.
        /// </summary>
        IEnumerable<ClusterPowerContext> GetVsanClusterPowerState(Cluster[] cluster);

        /// <summary>
        /// Works out, for each entity, what would happen under each of the given data evacuation
        /// modes, without moving any data.
        /// </summary>
        IEnumerable<VsanEvacuationPlanInterop> GetVsanEvacuationPlan(VIObjectCore[] entity, EvacuationMode[] dataEvacuationMode);

        /// <summary>
        /// Get Vsan Object By Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        IEnumerable<VsanObjectInterop> GetVsanObjectById(string[] id);

        /// <summary>
        /// Get a collection of cmmds object, by cluster, vm or other info
        /// </summary>
        /// <param name="cluster"></param>
        /// <param name="vms"></param>
        /// <param name="disks"></param>
        /// <param name="vsanStoragePoolDisks"></param>
        /// <param name="types">An array of the object to get</param>
        /// <returns></returns>
        IEnumerable<VsanObjectInterop> GetVsanObject(ClusterInterop[] cluster, VirtualMachineInterop[] vms, VsanDiskInterop[] disks, VsanStoragePoolDiskInterop[] vsanStoragePoolDisks, VsanObjectType[] types);

        /// <summary>
        /// Get capacity report of enter maintenance mode
        /// </summary>
        /// <param name="vmhost"></param>
        /// <param name="evacuationMode"></param>
        /// <returns></returns>
        VsanEnterMaintenanceModeReportInterop GetCapacityReportOfEMM(VMHost vmhost, string evacuationMode);

        /// <summary>
        /// Checks how entering maintenance mode with the given evacuation mode would affect the
        /// accessibility and policy compliance of objects. The capacity report has a method of its
        /// own.
        /// </summary>
        VsanEnterMaintenanceModeReportInterop GetAccessbilityAndComplianceReportOfEMM(VMHost vmhost, string evacuationMode);

        /// <summary>
        /// Builds a permission entry that exists only on the client; the server is not called.
        /// allowRoot decides whether root access is squashed. ipSetOrSubnet names the clients the
        /// permission applies to.
        /// </summary>
        VsanFileShareNetworkPermissionInterop NewVsanFileShareNetworkPermission(bool allowRoot, string ipSetOrSubnet, VsanFileShareAccessType permission);

        /// <summary>
        /// File shares can be filtered by cluster, by name filter and by file service domain.
        /// </summary>
        IEnumerable<VsanFileShareInterop> GetVsanFileShare(ClusterInterop[] cluster, string[] nameFilters, VsanFileServiceDomainInterop[] domain);

        /// <summary>
        /// Lookup by identifier, with no cluster scope.
        /// </summary>
        IEnumerable<VsanFileShareInterop> GetVsanFileShareById(string[] ids);

        /// <summary>
        /// Quotas are given in gigabytes. The soft quota is the warning level and should stay below
        /// the hard quota; for example, soft 80 with hard 100. label holds key and value pairs that
        /// are attached to the share.
        /// </summary>
        TaskInterop NewVsanFileShare(VsanFileServiceDomainInterop fileShareDomain, VsanFileShareNetworkPermission[] permission, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB);

        /// <summary>
        /// Null arguments leave the matching setting unchanged. deleteLabelKey removes labels by
        /// key. force is passed on to the server for changes that would otherwise be refused.
        /// </summary>
        List<TaskInterop> SetVsanFileShare(VsanFileShareInterop[] fileShares, VsanFileShareNetworkPermission[] permission, Hashtable label, string name, SpbmStoragePolicyInterop storagePolicy, decimal? hardQuotaGB, decimal? softQuotaGB, string[] deleteLabelKey, bool force);

        /// <summary>
        /// force is passed on to the server, for example to remove a share that is still in use.
        /// </summary>
        TaskInterop RemoveVsanFileShare(VsanFileShareInterop fileShare, bool force);

        /// <summary>
        /// Takes a named snapshot of one file share.
        /// </summary>
        TaskInterop NewVsanFileShareSnapshot(string name, VsanFileShareInterop fileshare);

        /// <summary>
        /// Removes a single file share snapshot, as one task.
        /// </summary>
        TaskInterop RemoveVsanFileShareSnapshot(VsanFileShareSnapshotInterop fileShareSnapshot);

        /// <summary>
        /// When start and end are both given, only snapshots taken within that time range are
        /// returned. Either bound may be null.
        /// </summary>
        IEnumerable<VsanFileShareSnapshotInterop> GetVsanFileShareSnapshot(VsanFileShareInterop[] fileshare, string[] names, DateTime? start, DateTime? end);

        /// <summary>
        /// Builds an IP configuration entry for a file server on the client side only. One entry in
        /// a domain should be marked primary.
        /// </summary>
        VsanFileServerIPConfigInterop NewVsanFileServerIPConfig(string gateway, bool isPrimary, string ipAddress, string subnetMask, string fqdn);

        /// <summary>
        /// The red value is the error level and the yellow value is the warning level; for example,
        /// yellow 70 with red 90. A null enabled flag leaves the choice to the server.
        /// </summary>
        VsanHealthCheckThresholdInterop NewVsanHealthCheckThreshold(bool? enabled, long redValue, long yellowValue, VsanHealthCheckThresholdTarget target);

        /// <summary>
        /// Builds, on the client only, the settings used to mount a remote datastore: the network
        /// topology and the names used on the client side and on the server side.
        /// </summary>
        RemoteVsanServerClusterConfigInterop NewRemoteVsanServerClusterConfig(VsanRemoteNetWorkTopologyType netWorkTopology, Cluster cluster, string clientSideName, string serverSideName);

        /// <summary>
        /// Builds, on the client only, the virtual IP settings for the iSCSI target service. The
        /// IPv4 and IPv6 values are separate groups, and either a standard switch or a distributed
        /// switch is described.
        /// </summary>
        VsanIscsiVipConfigInterop NewVsanIscsiVipConfig(bool IscsiVipEnabled, string IPv4Address, string IPv4Gateway, string IPv4Subnet, string IPv6Address, string IPv6Gateway, string IPv6Subnet, int? VSwitchConfigVlanId, string VSwitchConfigVSwitchName, string DVSwitchUuid, string DVSwitchConfigPortGroup);

        /// <summary>
        /// Get the ovf info of the file service
        /// </summary>
        /// <returns></returns>
        IEnumerable<VsanFileServiceOvfInfoInterop> GetVsanFileServiceOvfInfo();

        /// <summary>
        /// Upload OVF to the Cluster
        /// </summary>
        /// <param name="urls"></param>
        /// <returns></returns>
        IEnumerable<TaskInterop> AddVsanFileServiceOvf(ClusterInterop[] clusters, string[] urls);

        /// <summary>
        /// Get vSAN File Service Domain
        /// </summary>
        /// <param name="name"></param>
        /// <param name="clusters"></param>
        /// <returns></returns>
        IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomain(string[] name, ViCore.Types.V1.Inventory.Cluster[] clusters);
        /// <summary>
        /// Get vSAN File Service Domain by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IEnumerable<VsanFileServiceDomainInterop> GetVsanFileServiceDomainById(string[] id);

        /// <summary>
        /// Null arguments leave the matching setting unchanged. The IP configuration and DNS arrays
        /// replace the current values as a whole.
        /// </summary>
        TaskInterop SetVsanFileServiceDomain(VsanFileServiceDomainInterop VsanFileServiceDomain, string Name, VsanFileServerIPConfigInterop[] FileServerIpConfig, string[] DnsServerAddress, string[] DnsSuffix);

        /// <summary>
        /// Creates a file service domain on the cluster, with its own file server IPs and DNS
        /// settings.
        /// </summary>
        TaskInterop NewVsanFileServiceDomain(ViCore.Types.V1.Inventory.Cluster cluster, VsanFileServerIPConfigInterop[] VsanFileServerIpConfig, string Name, string[] DnsServerAddress, string[] DnsSuffix);

        /// <summary>
        /// Removes one file service domain, as one task.
        /// </summary>
        TaskInterop RemoveVsanFileServiceDomain(VsanFileServiceDomainInterop fileDomain);

        /// <summary>
        /// Start the wiping procs for the specified local disks
        /// </summary>
        /// <param name="host"></param>
        /// <param name="diskCanonicalNames"></param>
        /// <returns></returns>
        TaskInterop StartVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames);

        /// <summary>
        /// Try to abort the wiping procs for the specified local disks
        /// </summary>
        /// <param name="host"></param>
        /// <param name="diskCanonicalNames"></param>
        /// <returns></returns>
        IEnumerable<VsanAbortWipeDiskStatus> StopVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames);

        /// <summary>
        /// Retrieve the current status of the wiping procs
        /// </summary>
        /// <param name="host"></param>
        /// <param name="diskCanonicalNames"></param>
        /// <returns></returns>
        IEnumerable<VsanWipeDiskStatus> GetVsanWipeDiskStatus(VMHostInterop host, string[] diskCanonicalNames);
    }
}
