/*
 * Holds a key provider's name, management type and constraint as a storage object tied to one
 * connection, and derives the provider's unique id from them. Both constructors pass the provider
 * name to the base as both id and name, with the type label "KeyProvider". The first resolves a
 * management type string through the encryption service. The second takes a type that is already
 * resolved. The uid is computed once at construction and is returned unchanged afterwards.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Inventory;
    using ViCore.Types.V1.Security;
using Sdk.Types.V1;

    internal class BaseKeyProviderImpl : StorageObjectImpl, BaseKeyProviderInterop
    {
        private readonly KeyProviderType _managementType;
        private readonly KeyProviderConstraint _constraint;

        private readonly string _uid;

        internal BaseKeyProviderImpl(StorageClientImpl client, string providerName, string managementType, KeyProviderConstraint constraint)
            : base(providerName, providerName, "KeyProvider", client.VIClient.ConnectionId)
        {
            // The management type arrives as a string here and is turned into a KeyProviderType by
            // the encryption service before it is used in the uid.
            _managementType = Service.EncryptionServiceImpl.GetKeyProviderType(managementType);
            _constraint = constraint;
            // This must follow the assignment of _managementType, because GetUid reads the
            // resolved type.
            _uid = GetUid(providerName, _managementType, client.VIClient.ConnectionId);
        }

        internal BaseKeyProviderImpl(StorageClientImpl client, string providerName, KeyProviderType type, KeyProviderConstraint constraint)
            : base(providerName, providerName, "KeyProvider", client.VIClient.ConnectionId)
        {
            _managementType = type;
            _constraint = constraint;
            _uid = GetUid(providerName, _managementType, client.VIClient.ConnectionId);
        }

        public KeyProviderType Type
        {
            get
            {
                return _managementType;
            }
        }

        public KeyProviderConstraint Constraint
        {
            get
            {
                return _constraint;
            }
        }

        /// <summary>
        /// Gets Unique id for the key provider.
        /// </summary>
        public override string Uid
        {
            get
            {
                return _uid;
            }
        }

        private static string GetUid(string name, KeyProviderType type, string connectionId)
        {
            // The RDN value is the enum member's name, a hyphen and the provider name, so a
            // provider named kp1 gets that member's name followed by "-kp1" under the connection
            // id.
            return DistinguishedName.AppendRdn(connectionId, "KeyProvider", type + "-" + name);
        }
    }
}
