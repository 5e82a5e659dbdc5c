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
   /// Certificate validation handler that would allow connection to servers based on their SSL certificate thumbprints
   /// used in cases when the server SSL certificate has a thumbprint, which is validated against list of expected hosts
   /// certificate thumbprints.
   /// The speific error type could be additionally checked and based on that a respective action could be taken.
   /// </summary>
   public class ExpectedHashCertificateValidationHandler : BaseCertificateValidationHandler
   {
      /// <summary>
      /// List of certificate thumbprints that represent the expected server certificate thumbprints.
      /// </summary>
      private readonly IList<string> _expectedHostCertThumbprints;

      /// <summary>
      /// Create a certificate validation handler.
      /// </summary>
      /// <param name="expectedHostCertThumbprints">List of expected server SSL certificate thumbprints</param>
      /// <param name="targetUri">Uri for the target service (used to detect invalid host for example)</param>
      public ExpectedHashCertificateValidationHandler(Uri targetUri, BadCertificateAction badCertificateAction, IList<string> expectedHostCertThumbprints)
          : base(targetUri, badCertificateAction)
      {
         // The list is copied into an array, so later changes to the caller's list have no effect.
         _expectedHostCertThumbprints = expectedHostCertThumbprints.Select(s => s.ToLowerInvariant()).ToArray();
      }

      /// <summary>
      /// Validate the remote certificate presented by host.
      /// </summary>
      /// <param name="certificate">The certificate presented by the host service.</param>
      /// <param name="chain">X509Chain presented by the host service.</param>
      public override bool ValidateRemoteCertificate(Uri requestUri, X509Certificate2 certificate,
                                                     X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         // A certificate the base handler accepts skips every check below, including the null
         // checks.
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
         if (chain == null)
         {
            throw new ArgumentNullException("chain");
         }

         // Accept any certificate
         var certResult = (BadCertificateAction == BadCertificateAction.Ignore) ||
             // Accept if valid thumbprint
             IsCertificateWhitelisted(certificate, _expectedHostCertThumbprints);

         // Accept if exception is cached
         certResult = certResult || TrustedCertificateStore.HasCertificateException(requestUri.Host, certificate.Thumbprint);
         // A certificate is accepted if the action is Ignore, if its thumbprint is listed, or if a
         // cached exception exists for this host. Any one of these is enough. The cache lookup
         // gets the thumbprint unformatted.
         return certResult;
      }

      /// <summary>
      /// Check if a certificate has a whitelisted thumbprint.
      /// </summary>
      private static bool IsCertificateWhitelisted(X509Certificate2 certificate, IEnumerable<string> validThumbprints)
      {
         var thumbprint = FormatThumbprint(certificate.Thumbprint);
         // Both sides drop colons and are lowercased, so a listed "AB:CD" matches a thumbprint
         // "abcd". A null list accepts nothing.
         if ((validThumbprints != null) && validThumbprints.Select(FormatThumbprint).Contains(thumbprint))
         {
            return true;
         }

         return false;
      }

      /// <summary>
      /// Lowercase, remove colon form certificate string.
      /// </summary>
      private static string FormatThumbprint(string certThumbprint)
      {
         // Example: "0A:1B" becomes "0a1b".
         return certThumbprint.Replace(":", "").ToLowerInvariant();
      }

   }
}
