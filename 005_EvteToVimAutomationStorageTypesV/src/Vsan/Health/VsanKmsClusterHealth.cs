namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    using System;

    using EvteTo.VimAutomation.Sdk.Types.V1;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Types.V1.Security;

    /// <summary>
    /// Defines the VsanKmsClusterHealth.
    /// </summary>
    public interface VsanKmsClusterHealth
    {
        /// <summary>
        /// Gets the KmsCluster.
        /// </summary>
        KmsCluster KmsCluster { get; }

        /// <summary>
        /// Gets the Error.
        /// </summary>
        string Error { get; }

        /// <summary>
        /// Gets the ClientCertificateHealth.
        /// </summary>
        string ClientCertificateHealth { get; }

        /// <summary>
        /// Gets the ClientCertificateExpiryDate.
        /// </summary>
        DateTime? ClientCertificateExpiryDate { get; }

        /// <summary>
        /// Gets the OverallHealth.
        /// </summary>
        string OverallHealth { get; }

        /// <summary>
        /// Gets the KeyManagementServerHealth.
        /// </summary>
        VsanKeyManagementServerHealth[] KeyManagementServerHealth { get; }
    }
}
