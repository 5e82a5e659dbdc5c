using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Certificate;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   /// <summary>
   /// This class extends <see cref="BaseCertificateValidationHandler"/> to validate server certificate
   /// that is configured on the client side.
   /// </summary>
   public class ExpectedCertificateValidationHandler : BaseCertificateValidationHandler
   {
      /// <summary>
      /// Keeps list with certificates used for validation.
      /// </summary>
      private readonly IList<X509Certificate2> _expectedCertificates;

      /// <summary>
      /// expectedCertificates must be non-null unless the action is Ignore, because Any is called
      /// on it otherwise.
      /// </summary>
      public ExpectedCertificateValidationHandler(
            Uri targetUri,
            BadCertificateAction badCertificateAction,
            IList<X509Certificate2> expectedCertificates)
         : base(targetUri, badCertificateAction)
      {
         _expectedCertificates = expectedCertificates;
      }

      /// <summary>
      /// Validate the specified certificate on the remote TLS/SSL endpoint.
      /// </summary>
      /// <param name="requestUri">
      /// The <see cref="Uri"/> which is currently requested.
      /// </param>
      /// <param name="certificate">
      /// The <see cref="X509Certificate2"/> that contains the TLS server's public key.
      /// </param>
      /// <param name="chain">
      /// The certificate chain.
      /// </param>
      /// <param name="sslPolicyErrors">
      /// The <see cref="SslPolicyErrors"/> that indicates whether or not certificate validation was successful.
      /// </param>
      /// <returns>
      /// <see langword="true"/> if the negotiated protocol should continue; otherwise, <see langword="false"/>.
      /// </returns>
      public override bool ValidateRemoteCertificate(
         Uri requestUri,
         X509Certificate2 certificate,
         X509Chain chain,
         SslPolicyErrors sslPolicyErrors)
      {
         // First, perform the standard checks
         if (base.ValidateRemoteCertificate(requestUri, certificate, chain, sslPolicyErrors))
         {
            // Any policy error makes the base return false. Only then are the fallbacks below
            // tried. A host mismatch has already thrown by this point.
            return true;
         }

         if (requestUri == null)
         {
            throw new ArgumentNullException(nameof(requestUri));
         }

         if (certificate == null)
         {
            throw new ArgumentNullException(nameof(certificate));
         }

         if (chain == null)
         {
            throw new ArgumentNullException(nameof(chain));
         }

         // Lets see about accepting the bad certificate
         bool certificateOk ;
         // Ignore accepts any certificate, but only for the host the handler was created for.
         if (BadCertificateAction == BadCertificateAction.Ignore)
         {
            certificateOk = true;
         }
         else
         {
            // An empty list matches nothing. The stored certificate exception lookup is then the
            // only way to accept. That lookup is skipped once certificateOk is true.
            certificateOk = _expectedCertificates.Any(c => AreCertificateEqual(c, certificate));
         }

         // Check if we have certificate exception added for this host
         certificateOk = certificateOk || TrustedCertificateStore.HasCertificateException(
            requestUri.Host, certificate.Thumbprint);
         return certificateOk;
      }

      /// <summary>
      /// Method used to compare 2 certificates.
      /// </summary>
      /// <param name="expectedCertificate">First certificate used for comparison.</param>
      /// <param name="actualCertificate">Second certificate used for comparison.</param>
      private static bool AreCertificateEqual(
         X509Certificate2 expectedCertificate,
         X509Certificate2 actualCertificate)
      {
         // Both thumbprint and serial number must match. The comparison is ordinal string equality
         // on the values X509Certificate2 reports for each.
         return expectedCertificate.Thumbprint == actualCertificate.Thumbprint
            && expectedCertificate.SerialNumber == actualCertificate.SerialNumber;
      }
   }
}
