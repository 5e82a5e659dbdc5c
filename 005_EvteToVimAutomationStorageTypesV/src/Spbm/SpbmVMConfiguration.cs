/*
 * Carries a storage policy, compliance status, nullable TimeOfCheck and replication group;
 * TimeOfCheck can hold no time, while ComplianceStatus is a non-nullable enum.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmVMConfiguration : SpbmEntityConfiguration
    {
        SpbmStoragePolicy StoragePolicy { get; }

        DateTime? TimeOfCheck { get; }

        SpbmComplianceStatusType ComplianceStatus { get; }

        SpbmReplicationGroup ReplicationGroup { get; }
    }
}
