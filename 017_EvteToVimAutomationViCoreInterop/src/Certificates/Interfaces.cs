/*
 * Interop faces for certificate info and requests; none declares members or extends another type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Certificates
{
   public interface TrustedCertificateInfoInterop
   {
   }

   public interface ViMachineCertificateInfoInterop
   {
   }

   public interface ViMachineCertificateRequestInfoInterop
   {
   }
}
