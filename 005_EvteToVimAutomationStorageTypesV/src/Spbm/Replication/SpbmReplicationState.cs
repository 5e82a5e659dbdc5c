namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication
{
    /// <summary>
    /// FailedOver and RemoteFailedOver tell apart a failover on this side from one on the remote
    /// side.
    /// </summary>
    public enum SpbmReplicationState
    {
        Source,
        Target,
        FailedOver,
        InTest,
        RemoteFailedOver,

        // Other names the callers use for the same values.
        REMOTE_FAILEDOVER = RemoteFailedOver
    }
}
