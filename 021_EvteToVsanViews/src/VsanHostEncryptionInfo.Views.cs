/*
 * Carries a host's encryption state: key ids, KMIP servers and certificates, a client key and
 * certificate, current and old wrapped data keys with their verifiers, and an IV. Every flag and
 * DekGenerationId is nullable, so null means not set rather than false or 0.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanHostEncryptionInfo : DynamicData
   {
      public bool? Enabled { get; set; }
      public string KekId { get; set; }
      public string HostKeyId { get; set; }
      public KmipServerSpec[] KmipServers { get; set; }
      public string[] KmsServerCerts { get; set; }
      public string ClientKey { get; set; }
      public string ClientCert { get; set; }
      public long? DekGenerationId { get; set; }
      public bool? Changing { get; set; }
      public bool? EraseDisksBeforeUse { get; set; }
      public string WrappedDek { get; set; }
      public string DekId { get; set; }
      public string OldWrappedDek { get; set; }
      public string OldDekId { get; set; }
      public string KekVerifier { get; set; }
      public string DekVerifier { get; set; }
      public string OldDekVerifier { get; set; }
      public string Iv { get; set; }
      public bool? Syncing { get; set; }
   }
}
