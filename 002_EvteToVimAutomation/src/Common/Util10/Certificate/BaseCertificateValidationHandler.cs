using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Types.V1.  ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1;
using Strings = EvteTo.VimAutomation.Common.Util10.Resources.Strings;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   /// <summary>
   /// Base class used by the certificate validation handlers.
   /// </summary>
   public abstract class BaseCertificateValidationHandler : IServerCertificateValidationHandler
   {
      /// <summary>
      /// Keeps the host name from URI for which the instance of the handler is created.
      /// </summary>
      private readonly Uri _targetUri;

      /// <summary>
      /// Constructs new instance of <see cref="BaseCertificateValidationHandler"/>
      /// </summary>
      protected BaseCertificateValidationHandler(Uri targetUri, BadCertificateAction badCertificateAction)
      {
         // A null target URI turns off the host check in AssertTargetHostMatch.
         _targetUri = targetUri;
         BadCertificateAction = badCertificateAction;
      }

      /// <summary>
      /// Indicates the current action when server certificate validation fails
      /// </summary>
      public BadCertificateAction BadCertificateAction { get; }

      /// <summary>
      /// Validate the specified certificate on the remote TLS/SSL endpoint.
      /// </summary>
      /// <param name="requestUri">
      /// The <see cref="Uri"/> which is currently requested.
      /// </param>
      /// <param name="certificate">
      /// The <see cref="X509Certificate2"/> that contains the TLS server's public key [Not Used].
      /// </param>
      /// <param name="chain">
      /// The certificate chain [Not Used].
      /// </param>
      /// <param name="sslPolicyErrors">
      /// The <see cref="SslPolicyErrors"/> that indicates whether or not certificate validation was successful.
      /// </param>
      /// <returns>
      /// <see langword="true"/> if the negotiated protocol should continue; otherwise, <see langword="false"/>.
      /// </returns>
      public virtual bool ValidateRemoteCertificate(
         Uri requestUri, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         if (requestUri == null)
         {
            throw new ArgumentNullException(nameof(requestUri));
         }

         // The host check runs before the policy errors are considered. A request to another host
         // therefore throws, even when the certificate has no errors. It does not return false.
         AssertTargetHostMatch(requestUri);

         // Do not allow this client to communicate with unauthenticated servers
         // unless a bad certificate action is specified
         return sslPolicyErrors == SslPolicyErrors.None;
      }

      /// <summary>
      /// Throws if the host of the given URI differs from the host the handler was created for.
      /// </summary>
      protected void AssertTargetHostMatch(Uri actualUri)
      {
         if (_targetUri == null)
         {
            return;
         }

         // Host holds only the host name, without scheme or port. Two URIs that differ only in
         // port pass this check.
         if (actualUri.Host != _targetUri.Host)
         {
            // The message format receives the expected host first and the actual host second.
            throw new VimException(
               nameof(Strings.Client20_BaseCertificateValidationHandler_AssertTargetHostMatch),
               ErrorCategory.InvalidArgument,
               string.Format(
                  Strings.Client20_BaseCertificateValidationHandler_AssertTargetHostMatch,
                  _targetUri.Host,
                  actualUri.Host),
               VimExceptionSeverity.Error);
         }
      }
   }
}
