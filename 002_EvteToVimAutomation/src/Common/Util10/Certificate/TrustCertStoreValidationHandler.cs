using System;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   using System.Net.Security;
   using System.Security.Cryptography.X509Certificates;
   using EvteTo.VimAutomation.ViCore.Util10.Certificate;

   /// <summary>
   /// Certificate validation handler that would allow connection to servers based on certificate exceptions being present in
   /// cached certificate exception store, built solely on the certificate thumbprint.
   /// The speific error type could be additionally checked and based on that a respective action could be taken.
   /// </summary>
   public class TrustCertStoreValidationHandler : BaseCertificateValidationHandler
   {
      /// <summary>
      /// Create a certificate validation handler.
      /// </summary>
      /// <param name="targetUri">Uri for the target service (used to detect invalid host for example)</param>
      public TrustCertStoreValidationHandler(Uri targetUri, BadCertificateAction badCertificateAction)
         : base(targetUri, badCertificateAction)
      {
      }

      /// <summary>
      /// Validate the remote certificate presented by host.
      /// </summary>
      /// <param name="certificate">The certificate presented by the host service.</param>
      /// <param name="chain">X509Chain presented by the host service.</param>
      public override bool ValidateRemoteCertificate(Uri requestUri, X509Certificate2 certificate,
                                                     X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         // Base acceptance returns before the argument checks.
         if (base.ValidateRemoteCertificate(requestUri, certificate, chain, sslPolicyErrors))
         {
            return true;
         }

         if (requestUri == null)
         {
            throw new ArgumentNullException("requestUri");
         }
         if (certificate == null)
         {
            throw new ArgumentNullException("certificate");
         }

         // The chain is not used here, so it is not checked for null. Acceptance rests only on a
         // cached exception for this host and thumbprint; BadCertificateAction is not consulted in
         // this method.
         return TrustedCertificateStore.HasCertificateException(requestUri.Host, certificate.Thumbprint);
      }
   }
}
