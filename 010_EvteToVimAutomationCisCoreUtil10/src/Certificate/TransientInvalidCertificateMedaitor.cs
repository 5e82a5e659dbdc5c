using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10.Certificate;

namespace EvteTo.VimAutomation.Common.Util10Ps.Certificate
{
   /// <summary>
   /// Hands certificate warnings and prompts of a connect to the cmdlet's mediator while the cmdlet
   /// waits for it; once disposed it is no longer available and invalid certificates are refused.
   /// </summary>
   public class TransientInvalidCertificateMedaitor : ITransientInvalidCertificateMedaitor, IDisposable
   {
      private readonly IInvalidCertificateMediator _mediator;

      public TransientInvalidCertificateMedaitor(IInvalidCertificateMediator mediator)
      {
         _mediator = mediator;
      }

      public bool IsAvailable { get; private set; } = true;

      public bool HandleCertificateValidation(Uri requestUri, X509Certificate2 certificate, X509Chain chain,
         SslPolicyErrors sslPolicyErrors, BadCertificateAction badCertificateAction)
      {
         string warning = string.Format("The certificate of server '{0}' (thumbprint {1}) is not valid: {2}.",
            requestUri.Host, certificate.Thumbprint, sslPolicyErrors);
         bool accepted;
         if (badCertificateAction == BadCertificateAction.Prompt)
         {
            PromptAction action = _mediator.PromptInvalidCertificateAction(warning);
            if (action == PromptAction.AcceptPermanently || action == PromptAction.PermanentlySaveForAllUsers)
            {
               TrustedCertificateStore.AddUserCertificateException(requestUri.Host, certificate.Thumbprint);
            }
            accepted = action != PromptAction.Deny;
         }
         else
         {
            // Fail refuses; Warn and Unset warn and go on.
            accepted = badCertificateAction != BadCertificateAction.Fail;
            if (accepted)
            {
               _mediator.WriteValidationWarning(warning);
            }
         }

         if (accepted)
         {
            // The session's later requests are made when no cmdlet waits to be asked.
            TrustedCertificateStore.AddSessionCertificateException(requestUri.Host, certificate.Thumbprint);
         }
         return accepted;
      }

      public void Dispose()
      {
         IsAvailable = false;
      }
   }
}
