/*
 * Decides whether a server certificate that failed TLS validation is still accepted, and remembers
 * for each endpoint which errors it has already seen and what was decided about them.
 * RemoteCertificateValidationHandler builds a key from host and port when the sender is a
 * WebRequest, and from the sender's hash code otherwise. A host and thumbprint pair held in
 * TrustedCertificateStore is accepted without further checks. When the set of errors is new or has
 * changed, it builds a warning through SslPolicyErrorsInformation and asks the prompt callback
 * whether to ignore the errors. The answer goes into two static dictionaries shared by every
 * instance, which ClearCertificateErrorHistory empties for one endpoint or for all of them.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10.Certificate;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace EvteTo.VimAutomation.ViCore.Impl.V1
{
   public class ServerCertificateValidationManager : IServerCertificateValidationManager
   {
      private readonly InvalidCertificatePromptCallback _invalidCertificatePromptCallback;

      /// <summary>
      /// Holds the last error set seen for each request key. A later call with the same errors is
      /// not prompted again and reuses the stored decision.
      /// </summary>
      private static Dictionary<string, SslPolicyErrors> sslErrorsHistory = new Dictionary<string, SslPolicyErrors>();
      /// <summary>
      /// Holds the decision from the last prompt for each request key; true means the errors are
      /// ignored and the certificate is accepted.
      /// </summary>
      private static Dictionary<string, bool> sslIgnoreErrorsHistory = new Dictionary<string, bool>();
      private IInvalidCertificateMediator _mediator;
      private PromptAction _promptActionSelected;
      private string _host;
      private string _certificateThumbprint;
      private string _warningMessage;

      public PromptAction PromptActionSelected
      {
         get { return _promptActionSelected; }
         set { _promptActionSelected = value; }
      }

      public IInvalidCertificateMediator Mediator
      {
         get { return _mediator; }
         private set { _mediator = value; }
      }

      public string Host
      {
         get { return _host; }
         private set { _host = value; }
      }

      public string CertificateThumbprint
      {
         get { return _certificateThumbprint; }
         private set { _certificateThumbprint = value; }
      }

      /// <summary>
      /// Reset by BuildErrorMessage for each new error set, so a callback that reads it through
      /// this instance sees only the text for the current certificate.
      /// </summary>
      public string WarningMessage
      {
         get { return _warningMessage; }
         set { _warningMessage = value; }
      }

      /// <summary>
      /// Without a callback, a new error set is treated as ignored and the handler returns true.
      /// </summary>
      public ServerCertificateValidationManager()
      {
         _invalidCertificatePromptCallback = null;
         this.Mediator = null;
      }

      public ServerCertificateValidationManager(InvalidCertificatePromptCallback invalidCertificatePromptCallback, IInvalidCertificateMediator mediator)
      {
         _invalidCertificatePromptCallback = invalidCertificatePromptCallback;
         Mediator = mediator;
      }

      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "It is ok that the method doesn't do anything with the first parameter. It is always needed.")]
      public bool RemoteCertificateValidationHandler(object sender, X509Certificate certificatew, X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         // Starts as accept; only a recorded decision for a non-empty error set can turn it to
         // false.
         var ret = true;

         var prevErrors = SslPolicyErrors.None;

         var webrequest = sender as WebRequest;
         // This fallback key is tied to the sender object, so its history is not shared with other
         // senders.
         var key = sender.GetHashCode().ToString();
         Host = string.Empty;

         Uri uri = null;
         if (webrequest != null && webrequest.RequestUri != null)
         {
            key = GetRequestKey(webrequest.RequestUri);

            Host = webrequest.RequestUri.Host;
            uri = webrequest.RequestUri;
         }


         var cert = new X509Certificate2(certificatew);
         this.CertificateThumbprint = cert.Thumbprint;
         // For senders that are not WebRequests, Host is empty, so only an exception stored with
         // an empty host can match them.
         if (!TrustedCertificateStore.HasCertificateException(Host, CertificateThumbprint))
         {
            if (sslErrorsHistory.ContainsKey(key))
            {
               prevErrors = sslErrorsHistory[key];
            }

            // Prompts only when errors exist and differ from the previous set for this key.
            // Example: the first call with NameMismatch prompts, a redirect with NameMismatch
            // again does not, and a later call with NameMismatch plus ChainErrors prompts again.
            if (sslPolicyErrors != SslPolicyErrors.None && sslPolicyErrors != prevErrors)
            {
               this.BuildErrorMessage(uri, chain, sslPolicyErrors, cert, prevErrors);

               var ignoreErrors = true;
               if (_invalidCertificatePromptCallback != null)
               {
                  ignoreErrors = _invalidCertificatePromptCallback(SettingsManager.InvalidCertificateAction,this); 
               }
               sslIgnoreErrorsHistory[key] = ignoreErrors;
            }

            //keep the errors so we don't call the validation handler on redirect with same errors in order to clutter the warning messages or
            //pass silently if the user has set the default action to ignore those specific errors.
            sslErrorsHistory[key] = sslPolicyErrors;

            // An error-free call returns true whatever decision is stored. A call with errors
            // returns the last decision recorded for the key.
            if (sslPolicyErrors != SslPolicyErrors.None && sslIgnoreErrorsHistory.TryGetValue(key, out bool ignoreError))
            {
               ret = ignoreError;
            }
         }
         
         return ret;
      }

      /// <summary>
      /// The previous errors are passed on so that the list leaves out error kinds already reported
      /// for this key. When the configured action is Ignore, WarningMessage is left empty.
      /// </summary>
      private void BuildErrorMessage(Uri hostUri, X509Chain chain, SslPolicyErrors sslPolicyErrors,X509Certificate2 certificate2,SslPolicyErrors previousErrors)
      {
         var errors = new StringBuilder();
         if (hostUri != null)
         {
            SslPolicyErrorsInformation.BuildErrorList(hostUri, sslPolicyErrors, chain, certificate2, previousErrors, errors);
         }
         else
         {
            SslPolicyErrorsInformation.BuildErrorList(sslPolicyErrors, chain, certificate2, previousErrors, errors);
         }

         WarningMessage = string.Empty;
         if (SettingsManager.InvalidCertificateAction != BadCertificateAction.Ignore)
         {
            WriteErrorWarning(errors);
         }
      }

      private static string GetRequestKey(Uri requestUri)
      {
         return $"{requestUri.Host}:{requestUri.Port}";
      }

      /// <summary>
      /// A null URI clears the history for every endpoint. A URI clears only its host:port key, so
      /// the next errors on that endpoint prompt again.
      /// </summary>
      public static void ClearCertificateErrorHistory(Uri serviceUri)
      {
         if (serviceUri != null)
         {
            var key = GetRequestKey(serviceUri);
            if (sslErrorsHistory.ContainsKey(key))
            {
               sslErrorsHistory.Remove(key);
               sslIgnoreErrorsHistory.Remove(key);
            }
         }
         else
         {
            sslErrorsHistory.Clear();
            sslIgnoreErrorsHistory.Clear();
         }
      }

      /// <summary>
      /// Accepts every certificate regardless of errors and leaves both history dictionaries
      /// untouched.
      /// </summary>
      public static bool AllowAllCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         return true;
      }

      private void WriteErrorWarning(StringBuilder errors)
      {
         if (!String.IsNullOrEmpty(errors.ToString()))
         {
            WarningMessage += errors.ToString();
         }
      }
   }
}
