/*
 * Health of one key provider: client certificate health and its nullable expiry date, overall
 * health, an Error string and per-server health records. KmsCluster is obsolete with a warning
 * only and has the same type as KeyProvider.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using System;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanKeyProviderHealth
   {
      [Obsolete("Use 'KeyProvider' instead.", false)]
      KeyProvider KmsCluster { get; }
      KeyProvider KeyProvider { get; }
      string Error { get; }
      string ClientCertificateHealth { get; }
      DateTime? ClientCertificateExpiryDate { get; }
      string OverallHealth { get; }
      VsanKeyManagementServerHealth[] KeyManagementServerHealth { get; }
   }
}
