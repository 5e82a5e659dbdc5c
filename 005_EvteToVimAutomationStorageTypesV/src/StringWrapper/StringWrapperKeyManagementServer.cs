/*
 * Implements KeyManagementServer on top of a plain string: the constructor passes the string to
 * StringWrapperImpl, and every member declared here throws NotImplementedException. An instance
 * can therefore be handed to code typed on the interface, but none of its members can be read.
 */
using System;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// Encryption.KeyManagementServer and the ViCore.Types.V1 names below resolve through the
    /// enclosing EvteTo.VimAutomation namespaces, since the file imports only System.
    /// </summary>
    public class StringWrapperKeyManagementServer : StringWrapperImpl, Encryption.KeyManagementServer
    {
        public StringWrapperKeyManagementServer(string str) : base(str) {}

        public string Uid
        {
            get { throw new NotImplementedException(); }
        }

        public string Id
        {
            get { throw new NotImplementedException(); }
        }

        public string Name
        {
            get { throw new NotImplementedException(); }
        }

        public Object ExtensionData
        {
            get { throw new NotImplementedException(); }
        }

        public void LockUpdates()
        {
            throw new NotImplementedException();
        }

        public void UnlockUpdates()
        {
            throw new NotImplementedException();
        }
        #region KeyManagementServer

        /// <summary>
        /// The Obsolete attribute sits on the interface member and not on this property, so calls
        /// made through this class type raise no obsolete warning, while calls through the
        /// interface do.
        /// </summary>
        public ViCore.Types.V1.Security.KeyProvider KmsCluster
        {
            get { throw new NotImplementedException(); }
        }

        public ViCore.Types.V1.Security.KeyProvider KeyProvider
        {
            get { throw new NotImplementedException(); }
        }

        public string Address
        {
            get { throw new NotImplementedException(); }
        }

        public int Port
        {
            get { throw new NotImplementedException(); }
        }

        public string ProxyAddress
        {
            get { throw new NotImplementedException(); }
        }

        public int? ProxyPort
        {
            get { throw new NotImplementedException(); }
        }

        public string Username
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Status is a nullable InventoryItemStatus, but the getter throws before any value, null
        /// included, can be returned.
        /// </summary>
        public ViCore.Types.V1.Inventory.InventoryItemStatus? Status
        {
            get { throw new NotImplementedException(); }
        }

        public bool? TrustKeyManagementServer
        {
            get { throw new NotImplementedException(); }
        }

        public bool? TrustsServer
        {
            get { throw new NotImplementedException(); }
        }

        public string ServerCertificate
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime? ServerCertificateExpiryDate
        {
            get { throw new NotImplementedException(); }
        }

        public ViCore.Types.V1.Security.KmipCertificateInfo ServerCertificateInfo
        {
            get { throw new NotImplementedException(); }
        }
        #endregion
    }
}
