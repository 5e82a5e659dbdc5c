/*
 * Health of one key management server: trust, connection and certificate health strings, an Error
 * string and a nullable certificate expiry date.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanKeyManagementServerHealth
   {
      KeyManagementServer KeyManagementServer { get; }
      string TrustHealth { get; }
      string ConnectionStatus { get; }
      string Error { get; }
      string CertificateHealth { get; }
      DateTime? CertificateExpiryDate { get; }
   }
}
