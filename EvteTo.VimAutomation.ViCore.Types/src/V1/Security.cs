/*
 * Key provider types: enums for mode, type and health, certificate and message shapes, and the
 * KeyProvider and KmsCluster interfaces. Those two interfaces repeat the default flag and client
 * certificate members without sharing a base.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Security
{
   public enum CryptoMode
   {
   }

   public enum KeyProviderType
   {
      Standard,
      Native,
      TPM,
      vCenter
   }

   public interface KmipCertificateInfo
   {
      string Subject { get; }

      string Issuer { get; }

      string SerialNumber { get; }

      /// <summary>
      /// StartDate, ExpiryDate and CheckTime are plain DateTime values. KeyProvider's
      /// ClientCertificateExpiryDate is nullable, so an expiry can be absent there but not here.
      /// </summary>
      DateTime StartDate { get; }

      DateTime ExpiryDate { get; }

      string Fingerprint { get; }

      DateTime CheckTime { get; }
   }

   public enum KeyProviderHealth
   {
      /// <summary>
      /// None is 0, so an unassigned health reads None rather than Ok.
      /// </summary>
      None,
      Ok,
      Warning,
      Error
   }

   public interface LocalizableMessage
   {
      string MessageId { get; }

      string DefaultMessage { get; }

      string LocalizedMessage { get; }
   }

   public interface KeyProviderConstraint
   {
      bool TpmRequired { get; }
   }

   public interface KeyProvider : VIObject, V1.ExtensionData
   {
      bool UseAsDefaultKeyProvider { get; }

      bool DefaultForSystem { get; }

      string ClientCertificate { get; }

      DateTime? ClientCertificateExpiryDate { get; }

      KmipCertificateInfo ClientCertificateInfo { get; }

      VIObject[] DefaultForEntity { get; }

      bool? IsRegistered { get; }

      bool? IsActive { get; }
   }

   public interface KmsCluster : VIObject, V1.ExtensionData
   {
      bool UseAsDefaultKeyProvider { get; }

      string ClientCertificate { get; }

      DateTime? ClientCertificateExpiryDate { get; }

      KmipCertificateInfo ClientCertificateInfo { get; }
   }
}
