/*
 * Entity configuration adding a storage policy, compliance status, nullable TimeOfCheck and
 * replication group, the same members the template and VM configurations declare.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmHardDiskConfiguration : SpbmEntityConfiguration
    {
        SpbmStoragePolicy StoragePolicy { get; }

        DateTime? TimeOfCheck { get; }

        SpbmComplianceStatusType ComplianceStatus { get; }

        SpbmReplicationGroup ReplicationGroup { get; }
    }
}
