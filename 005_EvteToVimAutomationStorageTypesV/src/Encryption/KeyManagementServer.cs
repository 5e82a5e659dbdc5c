using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Types.V1.Encryption
{
    /// <summary>
    /// A key server as the vCenter Server sees it. Most values are nullable and stay null when the
    /// server did not report them.
    /// </summary>
    public interface KeyManagementServer : StorageObject
    {
        /// <summary>
        /// Gets cluster on VC server.
        /// </summary>
        [Obsolete("Use KeyProvider instead.")]
        KeyProvider KmsCluster { get; }

        /// <summary>
        /// Gets Key Provider on VC Server
        /// </summary>
        KeyProvider KeyProvider { get; }

        /// <summary>
        /// Gets the address of the KMS server.
        /// </summary>
        string Address { get; }

        /// <summary>
        /// Gets the port of the KMS server.
        /// </summary>
        int Port { get; }

        /// <summary>
        /// Gets the address of the proxy used to connect to the KMS server.
        /// </summary>
        string ProxyAddress { get; }

        /// <summary>
        /// Gets the port of the proxy used to connect to the KMS server.
        /// </summary>
        int? ProxyPort { get; }

        /// <summary>
        /// Gets the username used to connect to the KMS server.
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Gets the status of the KMS server.
        /// </summary>
        InventoryItemStatus? Status { get; }

        /// <summary>
        /// Gets a value indicating whether the KMS certificate is trusted by the vCenter Server.
        /// </summary>
        bool? TrustKeyManagementServer { get; }

        /// <summary>
        /// Gets a value indicating whether the vCenter Server certificate is trusted by the KMS.
        /// </summary>
        bool? TrustsServer { get; }

        /// <summary>
        /// Gets the KMS root certificate in PEM format.
        /// </summary>
        string ServerCertificate { get; }

        /// <summary>
        /// Gets the expiry date of the KMS server certificate.
        /// </summary>
        DateTime? ServerCertificateExpiryDate { get; }

        /// <summary>
        /// Gets parsed information about the content of the KMS server certificate.
        /// </summary>
        KmipCertificateInfo ServerCertificateInfo { get; }
    }
}
