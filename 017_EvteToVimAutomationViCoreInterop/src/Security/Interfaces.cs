/*
 * Interop faces for key providers and KMS clusters. Key provider faces expose their type and
 * constraint; native providers add a key id, and a native key provider joins both the provider
 * face and the native base face, adding whether it has a backup.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Security
{
   public interface BaseKeyProviderInterop : V1.VIObjectInterop
   {
      Types.V1.Security.KeyProviderType Type { get; }

      Types.V1.Security.KeyProviderConstraint Constraint { get; }
   }

   public interface BaseNativeKeyProviderInterop : BaseKeyProviderInterop
   {
      System.Guid KeyId { get; }
   }

   public interface KeyProviderInterop : BaseKeyProviderInterop, Types.V1.Security.KeyProvider
   {
   }

   public interface NativeKeyProviderInterop : KeyProviderInterop, BaseNativeKeyProviderInterop
   {
      bool HasBackup { get; }
   }

   public interface KmsClusterInterop : V1.VIObjectInterop, Types.V1.Security.KmsCluster
   {
   }

   public interface KeyProviderConstraintInterop : Types.V1.Security.KeyProviderConstraint
   {
   }

   public interface KmipCertificateInfoInterop : Types.V1.Security.KmipCertificateInfo
   {
   }
}
