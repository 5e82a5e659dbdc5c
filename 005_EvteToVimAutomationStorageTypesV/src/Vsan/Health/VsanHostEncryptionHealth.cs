/*
 * Encryption health for one host: nullable AesNi and encryption flags, the detected
 * VsanEncryptionIssueType values, key ids, the client certificate and key, key management servers
 * with their health, and per-disk results. Because the flags are nullable, an absent value differs
 * from false.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHostEncryptionHealth
   {
      VMHost Host { get; }
      bool? AesNiEnabled { get; }
      VsanEncryptionIssueType[] EncryptionIssue { get; }
      string Error { get; }
      bool? EncryptionChanging { get; }
      bool? EncryptionEnabled { get; }
      bool? EraseDiskBeforeUse { get; }
      string ClientCertificate { get; }
      string ClientKey { get; }
      long? DekGenerationId { get; }
      string KekId { get; }
      KeyManagementServer[] KeyManagementServer { get; }
      string CoreDumpEncryptionKeyId { get; }
      VsanDiskHealthResult[] DiskResult { get; }
      string OverallKmsHealth { get; }
      VsanKeyManagementServerHealth[] KeyManagementServerHealth { get; }
   }
}
