/*
 * Describes a point-in-time replica: its creation time, its SpbmReplicationGroup and an array of
 * VASA tags.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication
{
    public interface SpbmPointInTimeReplica : StorageObject
    {
        DateTime CreationTime { get; }

        SpbmReplicationGroup ReplicationGroup { get; }

        string[] VasaTag { get; }
    }
}
