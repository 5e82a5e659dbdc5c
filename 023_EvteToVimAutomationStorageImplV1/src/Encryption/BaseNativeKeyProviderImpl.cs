/*
 * Adds a key id to the base key provider, while the name, type, constraint and uid all come from
 * BaseKeyProviderImpl.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using System;
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Security;

    internal class BaseNativeKeyProviderImpl : BaseKeyProviderImpl, BaseNativeKeyProviderInterop
    {
        /// <summary>
        /// The key id is stored as given and plays no part in the uid.
        /// </summary>
        private readonly Guid _keyId;

        internal BaseNativeKeyProviderImpl(StorageClientImpl client, string providerName, KeyProviderType type, 
            KeyProviderConstraint constraint, Guid keyId)
            : base(client, providerName, type, constraint)
        {
            _keyId = keyId;
        }

        public Guid KeyId
        {
            get { return _keyId; }
        }
    }
}
