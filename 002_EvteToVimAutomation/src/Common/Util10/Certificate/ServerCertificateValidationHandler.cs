using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Certificate;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   /// <summary>
   /// Certificate validation handler that would try to validate server certificate, and if it is invalid
   /// it would prompt the user to decide on further actions to take.
   /// </summary>
   public class ServerCertificateValidationHandler : BaseCertificateValidationHandler
   {
      private readonly ITransientInvalidCertificateMedaitor _mediator;

      /// <summary>
      /// Create a new instance of the <see cref="ServerCertificateValidationHandler"/> class.
      /// </summary>
      /// <param name="badCertificateAction">Value indicating on how to proceed in case of invalid certificate.</param>
      /// <param name="mediator">Abstracts interaction with the user like prompting for decision.</param>
      public ServerCertificateValidationHandler(BadCertificateAction badCertificateAction, ITransientInvalidCertificateMedaitor mediator)
         : this(null, badCertificateAction, mediator)
      {
         // Delegates to the constructor below with a null target Uri.
         _mediator = mediator ?? throw new System.ArgumentNullException(nameof(mediator));
      }

      /// <summary>
      /// Create a new instance of the <see cref="ServerCertificateValidationHandler"/> class.
      /// </summary>
      /// <param name="targetUri">Uri for the target service (used to detect invalid host for example)</param>
      /// <param name="badCertificateAction">Value indicating on how to proceed in case of invalid certificate.</param>
      /// <param name="mediator">Abstracts interaction with the user like prompting for decision.</param>
      public ServerCertificateValidationHandler(Uri targetUri, BadCertificateAction badCertificateAction, ITransientInvalidCertificateMedaitor mediator)
          : base(targetUri, badCertificateAction)
      {
         // A null mediator is rejected, so the prompt branch below never sees null.
         _mediator = mediator ?? throw new System.ArgumentNullException(nameof(mediator));
      }

      /// <summary>
      /// Validate the remote certificate presented by host.
      /// </summary>
      /// <param name="certificate">The certificate presented by the host service.</param>
      /// <param name="chain">X509Chain presented by the host service.</param>
      public override bool ValidateRemoteCertificate(Uri requestUri, X509Certificate2 certificate,
                                                     X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         // Base acceptance returns before the argument checks and before any prompt.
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

         bool certResult;

         // Accept any certificate
         if (BadCertificateAction == BadCertificateAction.Ignore)
         {
            certResult = true;
         }
         // Accept if exception is cached
         else if (TrustedCertificateStore.HasCertificateException(requestUri.Host, certificate.Thumbprint))
         {
            certResult = true;
         }
         else if (_mediator.IsAvailable)
         {
            // Prompting is the last step. Ignore and cached exceptions are decided first, so a
            // host with a cached exception never triggers a prompt. The mediator gets the
            // configured action to decide with.
            certResult = _mediator.HandleCertificateValidation(requestUri, certificate, chain, sslPolicyErrors, BadCertificateAction);
         }
         else
         {
            // With no mediator available, a certificate the earlier steps did not accept is
            // rejected.
            certResult = false;
         }

         return certResult;
      }
   }
}
