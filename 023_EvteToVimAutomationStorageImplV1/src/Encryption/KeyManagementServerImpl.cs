/*
 * Captures one KMIP server that belongs to a key provider as a read-only storage object. Every
 * value is copied at construction, either from the KmipServerInfo or from the trust, certificate
 * and status arguments the caller passes. The base id joins the provider name and the server name,
 * so servers that share a name under different providers still get distinct ids. Nothing changes
 * after construction, so the update lock methods do nothing.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using System;
    using Sdk.Util10Ps;
    using BaseCmdlet = Sdk.Util10Ps.BaseCmdlet;
    using Vim;
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Inventory;
    using ViCore.Types.V1.Security;
using Sdk.Types.V1;
    using Storage.Interop.V1.Encryption;

    internal class KeyManagementServerImpl : StorageObjectImpl, KeyManagementServerInterop
    {
        private readonly StorageClientImpl _client;
        private readonly KeyProvider _keyProvider;

        private readonly string _address;
        private readonly int _port;
        private readonly string _proxyAddress;
        private readonly int? _proxyPort;
        private readonly string _username;
        private readonly bool? _trustKms;
        private readonly bool? _trustsServer;
        private readonly string _serverCertificate;
        private readonly object _extensionData;
        private readonly KmipCertificateInfo _serverCertificateInfo;
        private readonly InventoryItemStatus? _status;

        #region Constructor

        /// <summary>
        /// keyProvider and kmipServerInfo must be non-null because both are read in the base call;
        /// a provider kp1 with a server kms-a gets the id "kp1:kms-a" and the name "kms-a".
        /// </summary>
        internal KeyManagementServerImpl(StorageClientImpl client, KeyProvider keyProvider, bool? trustKms, 
            bool? trustsServer, string serverCertificate, InventoryItemStatus? status, KmipCertificateInfo serverCertificateInfo, 
            KmipServerInfo kmipServerInfo)
            : base(string.Format("{0}:{1}", keyProvider.Name, kmipServerInfo.Name), kmipServerInfo.Name, "KeyManagementServer", client.VIClient.ConnectionId)
        {
            _client = client;
            _keyProvider = keyProvider;
            _trustKms = trustKms;
            _trustsServer = trustsServer;
            _serverCertificate = serverCertificate;
            _status = status;
            _serverCertificateInfo = serverCertificateInfo;

            _address = kmipServerInfo.Address;
            _port = kmipServerInfo.Port;
            _proxyAddress = kmipServerInfo.ProxyAddress;
            _proxyPort = kmipServerInfo.ProxyPort;
            _username = kmipServerInfo.UserName;
            // The whole KmipServerInfo is kept so callers can reach fields that are not copied
            // into the properties above.
            _extensionData = kmipServerInfo;
        }

        #endregion

        [Obsolete("Use KeyProvider instead.", false)]
        public KeyProvider KmsCluster
        {
            get
            {
                // The obsolete warning is written on every read, and the value returned is the
                // same provider that KeyProvider returns.
                BaseCmdlet.MessageHelper.WriteObsoleteWarning(
                    Storage.Impl.Resources.Strings.EncryptionImpl_KeyManagementServerImpl_KmsCluster_Obsolete, true);
                return _keyProvider;
            }
        }

        public KeyProvider KeyProvider
        {
            get
            {
                return _keyProvider;
            }
        }

        public string Address
        {
            get
            {
                return _address;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
        }

        public string ProxyAddress
        {
            get
            {
                return _proxyAddress;
            }
        }

        public int? ProxyPort
        {
            get
            {
                return _proxyPort;
            }
        }

        public string Username
        {
            get
            {
                return _username;
            }
        }

        /// <summary>
        /// Returns the trustKms argument as passed, which can be null.
        /// </summary>
        public bool? TrustKeyManagementServer
        {
            get
            {
                return _trustKms;
            }
        }

        public string ServerCertificate
        {
            get
            {
                return _serverCertificate;
            }
        }

        public DateTime? ServerCertificateExpiryDate
        {
            get
            {
                // The expiry date comes from the certificate info rather than from a field of its
                // own, and it is null only when no certificate info was supplied.
                return (ServerCertificateInfo != null) ? ServerCertificateInfo.ExpiryDate: (DateTime?)null;
            }
        }

        public InventoryItemStatus? Status
        {
            get
            {
                return _status;
            }
        }

        /// <summary>
        /// This flag is kept apart from TrustKeyManagementServer and comes from a separate
        /// constructor argument.
        /// </summary>
        public bool? TrustsServer
        {
            get
            {
                return _trustsServer;
            }
        }

        public KmipCertificateInfo ServerCertificateInfo
        {
            get
            {
                return _serverCertificateInfo;
            }
        }

        public object ExtensionData 
        {
            get
            {
                return _extensionData;
            }
        }

        /// <summary>
        /// There is no state to guard, so both lock methods return at once.
        /// </summary>
        public void LockUpdates()
        {
            return;
        }

        public void UnlockUpdates()
        {
            return;
        }

    }
}
