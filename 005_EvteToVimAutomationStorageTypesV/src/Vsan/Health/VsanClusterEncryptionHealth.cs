/*
 * Encryption health for one cluster: per-host results, configuration, key-provider and overall
 * health strings.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanClusterEncryptionHealth
    {
        Cluster Cluster
        {
            get;
        }

        VsanHostEncryptionHealth[] HostResult
        {
            get;
        }

        string ConfigurationHealth
        {
            get;
        }

        string OverallKmsHealth
        {
            get;
        }

        string OverallHealth
        {
            get;
        }

        /// <summary>
        /// Marked obsolete, so reading it gives callers a compiler warning; KeyProviderHealth below
        /// has the same type VsanKeyProviderHealth.
        /// </summary>
        [System.Obsolete("Use 'KeyProviderHeath' instead.")]
        VsanKeyProviderHealth KmsClusterHealth
        {
            get;
        }

        VsanKeyProviderHealth KeyProviderHealth
        {
            get;
        }

    }
}
