/*
 * Repeats the four members of the hard disk and VM configurations; the base type lacks them, so
 * generic code must cast to read StoragePolicy or ComplianceStatus.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmTemplateConfiguration : SpbmEntityConfiguration
    {
        SpbmStoragePolicy StoragePolicy { get; }

        DateTime? TimeOfCheck { get; }

        SpbmComplianceStatusType ComplianceStatus { get; }

        SpbmReplicationGroup ReplicationGroup { get; }
    }
}
