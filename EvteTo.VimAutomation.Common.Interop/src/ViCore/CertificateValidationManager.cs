using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Certificate
{
   /// <summary>
   /// Asked when a certificate fails; returns whether to go on with the connection.
   /// </summary>
   public delegate bool InvalidCertificatePromptCallback(BadCertificateAction badCertificateAction,
      IServerCertificateValidationManager certificateValidationManager);

   public interface IServerCertificateValidationManager
   {
      PromptAction PromptActionSelected { get; set; }

      IInvalidCertificateMediator Mediator { get; }

      string Host { get; }

      string CertificateThumbprint { get; }

      string WarningMessage { get; set; }

      bool RemoteCertificateValidationHandler(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
   }

   /// <summary>
   /// Carries prompt and warning requests from a validating thread to the thread that talks to the user.
   /// </summary>
   public interface IInvalidCertificateMediator
   {
      IInvalidCertificateUiEventRequest UiEventRequest { get; }

      IInvalidCertificateUiEventRequest PollForRequest();

      PromptAction PromptInvalidCertificateAction(string warningMessage);

      void WriteValidationWarning(string warningMessage);

      void ReportWriteWarningCompleted();

      void ReportRequestCompleted(PromptAction promptAction);
   }

   public interface IInvalidCertificateUiEventRequest
   {
      bool PromptInvalidCertificateAction { get; set; }

      string Warning { get; set; }
   }
}
