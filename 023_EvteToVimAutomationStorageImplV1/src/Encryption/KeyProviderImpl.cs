/*
 * Builds a KMIP-backed key provider view from a KmipClusterInfo. The cluster id becomes the
 * provider name, and the management type string is resolved by the base constructor. During
 * construction, the references marked as entity defaults are resolved into inventory objects
 * through the client's inventory service. That lookup is the only work done beyond copying values.
 * The obsolete UseAsDefaultKeyProvider and the newer DefaultForSystem read the same source flag.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BaseCmdlet = Sdk.Util10Ps.BaseCmdlet;
    using Strings = Storage.Impl.Resources.Strings; 
    using Vim;
    using Service;
    using ViCore.Interop.V1.Inventory;
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Security;
    using ViCore.Util10;
    using Sdk.Types.V1;

    internal class KeyProviderImpl : BaseKeyProviderImpl, KeyProviderInterop
    {
        private readonly StorageClientImpl _client;
        private readonly bool _useAsDefaultKeyProvider;
        private readonly bool _DefaultForSystem;
        private readonly string _clientCertificate;
        private readonly KmipCertificateInfo _clientCertificateInfo;
        private readonly object _extensionData;
        private bool? _isRegistered;
        private readonly VIObject[] _useAsEntityDefaultKeyProvider;
        private readonly bool? _isActive;

        internal KeyProviderImpl(StorageClientImpl client, KmipClusterInfo kmipClusterInfo, bool? isKmsClusterActive,
            bool? isRegistered, string clientCertificate, KmipCertificateInfo clientCertificateInfo, KeyProviderConstraint constraint = null)
            : base(client, kmipClusterInfo.ClusterId.Id, kmipClusterInfo.ManagementType, constraint) 
        {
            // _client has to be set before GetEntity runs below, since GetEntity queries inventory
            // through _client.
            _client = client;
            _isActive = isKmsClusterActive;
            _clientCertificate = clientCertificate;
            _clientCertificateInfo = clientCertificateInfo;
            _extensionData = kmipClusterInfo;
            _isRegistered = isRegistered;
            _useAsEntityDefaultKeyProvider = GetEntity(kmipClusterInfo.UseAsEntityDefault);
            // Both fields are set from UseAsDefault, so the obsolete property and DefaultForSystem
            // always agree.
            _useAsDefaultKeyProvider = kmipClusterInfo.UseAsDefault;
            _DefaultForSystem = kmipClusterInfo.UseAsDefault;
        }

        [Obsolete("Use DefaultForSystem instead", false)]
        public bool UseAsDefaultKeyProvider
        {
            get
            {
                // The obsolete warning is written on every read, and only then is the value
                // returned.
                BaseCmdlet.MessageHelper.WriteObsoleteWarning(Strings.EncryptionServiceImpl_UseAsDefaultKeyProvider_Obsolete, true);
                return _useAsDefaultKeyProvider;
            }
        }

        /// <inheritdoc/>
        public bool DefaultForSystem
        {
            get
            {
                return _DefaultForSystem;
            }
        }

        public string ClientCertificate
        {
            get
            {
                return _clientCertificate;
            }
        }

        public DateTime? ClientCertificateExpiryDate
        {
            get
            {
                // Returns null only when no client certificate info was given; otherwise it
                // returns that info's ExpiryDate.
                return (ClientCertificateInfo != null) ? ClientCertificateInfo.ExpiryDate : (DateTime?)null;
            }
        }

        public KmipCertificateInfo ClientCertificateInfo
        {
            get
            {
                return _clientCertificateInfo;
            }
        }

        public object ExtensionData
        {
            get
            {
                // Holds the raw KmipClusterInfo passed to the constructor.
                return _extensionData;
            }
        }

        public VIObject[] DefaultForEntity
        {
            get
            {
                return _useAsEntityDefaultKeyProvider;
            }
        }

        public bool? IsRegistered
        {
            get
            {
                return _isRegistered;
            }
        }

        public bool? IsActive
        {
            get { return _isActive; }
        }

        public void LockUpdates()
        {
            return;
        }

        public void UnlockUpdates()
        {
            return;
        }

        /// <summary>
        /// Converts each reference to a string id and then fetches all of them with a single
        /// inventory call. For example, two references produce two ids and one GetInventory call. A
        /// null input returns null rather than an empty array, while an empty array still makes the
        /// call with no ids.
        /// </summary>
        private VIObject[] GetEntity(ManagedObjectReference[] mors)
        {
            VIObject[] entity = null;
            List<string> morIdList = new List<string>();
            if (mors != null)
            {
                foreach (var mor in mors)
                {
                    morIdList.Add(MoHelper.ConvertToStringId(mor));
                }
                entity = _client.VIClient.InventoryService.GetInventory(morIdList.ToArray(), null, null, true).ToArray();
            }
            return entity;
        }
    }
}
