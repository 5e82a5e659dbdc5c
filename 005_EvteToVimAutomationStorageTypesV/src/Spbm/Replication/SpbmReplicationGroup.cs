/*
 * Extends the core ReplicationGroup with an SpbmFaultDomain, description, replication state and a
 * flag marking a source group.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Storage;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication
{
    public interface SpbmReplicationGroup : ReplicationGroup
    {
        SpbmFaultDomain FaultDomain { get; }

        string Description { get; }

        SpbmReplicationState State { get; }

        bool IsSourceGroup { get; }
    }
}
