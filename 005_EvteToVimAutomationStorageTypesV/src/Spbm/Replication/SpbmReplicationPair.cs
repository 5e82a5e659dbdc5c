/*
 * Pairs a source SpbmReplicationGroup with a target SpbmReplicationGroup.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication
{
    public interface SpbmReplicationPair
    {
        SpbmReplicationGroup Source { get; }

        SpbmReplicationGroup Target { get; }
    }
}
