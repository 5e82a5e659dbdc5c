using System;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   using System.Net.Security;
   using System.Security.Cryptography.X509Certificates;

   /// <summary>
   /// Certificate validation handler that would allow the connection at all times.
   /// </summary>
   public class IgnoreCertificateErrorsHandler : BaseCertificateValidationHandler
   {
      /// <summary>
      /// Create a new instance of the <see cref="IgnoreCertificateErrorsHandler"/> class.
      /// </summary>
      public IgnoreCertificateErrorsHandler(Uri targetUri)
         : base(targetUri, BadCertificateAction.Ignore)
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
         // Only requestUri is checked. The base validation is not run, and the certificate, chain
         // and policy errors are never inspected.
         if (requestUri == null)
         {
            throw new ArgumentNullException("requestUri");
         }

         AssertTargetHostMatch(requestUri);
         // Once AssertTargetHostMatch returns, every certificate is accepted.
         return true;
      }
   }
}
