namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Security;

    /// <summary>
    /// Holds a single flag that is set once in the constructor and never changes.
    /// </summary>
    internal class KeyProviderConstraintImpl : KeyProviderConstraintInterop
    {
        public KeyProviderConstraintImpl(bool tpmRequired)
        {
            TpmRequired = tpmRequired;
        }

        public bool TpmRequired { get; }
    }
}
