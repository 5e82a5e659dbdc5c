/*
 * Read-only contract for a key provider cluster, a storage object exposing its default-provider
 * flag and client certificate details.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Encryption
{
    public interface KmsCluster : StorageObject
    {
        bool UseAsDefaultKeyProvider { get; }
        string ClientCertificate { get; }
        /// <summary>
        /// Nullable, so an expiry date can be absent.
        /// </summary>
        DateTime? ClientCertificateExpiryDate { get; }
    }
}
