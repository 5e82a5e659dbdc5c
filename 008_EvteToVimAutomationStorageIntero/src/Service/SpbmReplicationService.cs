/*
 * Declares the operations for storage-policy replication: lookups of fault domains, replication
 * groups, group pairs and point-in-time replicas, and actions that fail over, test, promote, sync
 * or reverse replication groups. Lookups return IEnumerable sequences of interop objects, while
 * each action takes an array of SpbmReplicationGroup and returns a List of TaskInterop.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public interface SpbmReplicationService
    {
        IEnumerable<SpbmFaultDomainInterop> GetSpbmFaultDomainById(
            string[] ids);

        IEnumerable<SpbmFaultDomainInterop> GetSpbmFaultDomain(
            string[] name = null,
            VasaProvider[] provider = null);

        /// <summary>
        /// Every parameter is optional, so a call may filter by any mix of names, fault domains and
        /// providers; isFailedOver defaults to false.
        /// </summary>
        IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroup(
            string[] name = null,
            SpbmFaultDomain[] faultDomains = null,
            VasaProvider[] providers = null,
            bool isFailedOver = false);

        IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupByEntity(
            VIObject[] entities);

        /// <summary>
        /// Unlike GetSpbmReplicationGroup, none of these filters has a default, so callers pass all
        /// three arguments.
        /// </summary>
        IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupByPolicy(
            string[] name,
            DatastoreInterop[] datastore,
            SpbmStoragePolicy storagePolicy);

        IEnumerable<SpbmReplicationGroupInterop> GetSpbmReplicationGroupById(
            string[] ids);

        /// <summary>
        /// The groups come as an IEnumerable, while the source and target fault-domain and group
        /// filters are arrays.
        /// </summary>
        IEnumerable<SpbmReplicationPairInterop> GetReplicationGroupPair(
                IEnumerable<SpbmReplicationGroup> replicationGroups,
                SpbmFaultDomain[] inputSourceFaultDomains,
                SpbmFaultDomain[] inputTargetFaultDomains,
                SpbmReplicationGroup[] inputSourceGroups,
                SpbmReplicationGroup[] inputTargetGroups);

        List<TaskInterop> PrepareReplicationGroupFailover(
                SpbmReplicationGroup[] replicationGroups);

        /// <summary>
        /// pointInTimeReplica is the only optional parameter and defaults to null;
        /// StartTestFailoverReplicationGroup uses the same parameter list.
        /// </summary>
        List<TaskInterop> FailoverReplicationGroup(
                SpbmReplicationGroup[] targetReplicationGroups,
                bool isPlanned,
                bool checkOnly,
                SpbmPointInTimeReplica[] pointInTimeReplica = null);

        List<TaskInterop> StartTestFailoverReplicationGroup(
                SpbmReplicationGroup[] targetReplicationGroups,
                bool isPlanned,
                bool checkOnly,
                SpbmPointInTimeReplica[] pointInTimeReplica = null);

        /// <summary>
        /// force has no default, so every call must supply it.
        /// </summary>
        List<TaskInterop> StopTestFailoverReplicationGroup(
                SpbmReplicationGroup[] replicationGroups,
                bool force);

        List<TaskInterop> PromoteReplicationGroup(
            SpbmReplicationGroup[] targetReplicationGroups,
            bool isPlanned);

        /// <summary>
        /// A single replicaName is passed for all the groups in the array.
        /// </summary>
        List<TaskInterop> SyncReplicationGroup(
                SpbmReplicationGroup[] replicationGroup,
                string replicaName);

        List<TaskInterop> ReverseReplicateGroup(
                SpbmReplicationGroup[] replicationGroups);

        /// <summary>
        /// fromDate, toDate and count are nullable types, so each can be passed as null; no
        /// parameter has a default value.
        /// </summary>
        IEnumerable<SpbmPointInTimeReplicaInterop> GetPointInTimeReplica(
                string[] names,
                VasaProvider[] providers,
                SpbmReplicationGroup[] replicationGroups,
                System.DateTime? fromDate,
                System.DateTime? toDate,
                int? count,
                string[] tags);

        IEnumerable<SpbmPointInTimeReplicaInterop> GetPointInTimeReplicaById(
            string[] ids);
    }
}
