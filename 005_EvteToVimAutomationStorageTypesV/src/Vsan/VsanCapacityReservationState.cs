namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// The possible capacity reservation state values
    /// </summary>
    public enum VsanCapacityReservationState
    {
        /// <summary>
        /// Values are fixed explicitly, so they stay the same if members are reordered.
        /// </summary>
        Disabled = 0,
        Enforced = 1,
        Reported = 2,
        Unsupported = 3,
        Unknown = 4,

        // Other names the callers use for the same values.
        STATE_UNKNOWN = Unknown
    }
}
