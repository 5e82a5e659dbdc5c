namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    /// <summary>
    /// NOT inverts a rule's match, and NONE applies the rule as written.
    /// </summary>
    public enum SpbmOperatorType
    {
        NONE,
        NOT,

        // Other names the callers use for the same values.
        Equal = NONE
    }
}
