using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Common.Interop.V1.Certificate
{
   /// <summary>
   /// Decides whether a server certificate that failed validation is still accepted.
   /// </summary>
   public interface IServerCertificateValidationHandler
   {
      BadCertificateAction BadCertificateAction { get; }

      bool ValidateRemoteCertificate(Uri requestUri, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
   }

   /// <summary>
   /// Asks the user, while a session is open, what to do with an invalid certificate.
   /// </summary>
   public interface ITransientInvalidCertificateMedaitor
   {
      bool IsAvailable { get; }

      bool HandleCertificateValidation(Uri requestUri, X509Certificate2 certificate, X509Chain chain,
         SslPolicyErrors sslPolicyErrors, BadCertificateAction badCertificateAction);
   }
}
