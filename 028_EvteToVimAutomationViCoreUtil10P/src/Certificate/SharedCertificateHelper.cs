/*
 * Decides what happens when a server certificate fails validation, based on the configured
 * bad-certificate action. Fail raises an error, Warn and Unset write warnings, Ignore does
 * nothing, and Prompt asks through the validator's mediator and then applies the chosen action.
 * Accepted choices record a certificate exception in TrustedCertificateStore for the session, the
 * user or all users. The prompt builds its choice list in an order that the returned index must
 * match, and it adds the all-users choice only when the current Windows user is an administrator.
 */
namespace EvteTo.VimAutomation.ViCore.Util10Ps.Certificate
{
   using System;
   using System.Collections.ObjectModel;
   using System.Security.Principal;
   using System.Threading;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.ViCore.Util10.Certificate;
   using EvteTo.VimAutomation.ViCore.Util10Ps.Resources;

   using PsHostUserInterface = System.Management.Automation.Host.PSHostUserInterface;
   using ChoiceDescription = System.Management.Automation.Host.ChoiceDescription;

   using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;

   using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
   using VimExceptionSeverity = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity;

   public static class SharedCertificateHelper
   {
      /// <summary>
      /// Handles invalid certificate
      /// </summary>
      /// <param name="badCertificateAction">Invalid certificate action</param>
      /// <param name="certificateValidator">Validation object</param>
      /// <returns>validation result</returns>       
      public static bool PromptForInvalidCertificateActionCallback(
         BadCertificateAction badCertificateAction,
         IServerCertificateValidationManager certificateValidator)
      {
         // Starts as true, so Warn, Ignore and any unlisted action let validation pass, and only a
         // failing path sets false.
         bool returnResult = true;

         switch (badCertificateAction)
         {
            case (BadCertificateAction.Fail):
               FailWithInvalidCertificate(certificateValidator.Host, certificateValidator.CertificateThumbprint);
               returnResult = false;
               break;
            case (BadCertificateAction.Prompt):
               // The selection is stored on the validator before it is acted on, so the validator
               // keeps the user's choice.
               certificateValidator.PromptActionSelected =
                  certificateValidator.Mediator.PromptInvalidCertificateAction(certificateValidator.WarningMessage);

               returnResult = DoPromptAction(
                  certificateValidator.PromptActionSelected,
                  certificateValidator.Host,
                  certificateValidator.CertificateThumbprint);
               break;
            case (BadCertificateAction.Warn):
               var warning = string.Format(
                  "{0}\n{1}",
                  certificateValidator.WarningMessage,
                  Strings.Core_InvalidCertificate_Warning);
               certificateValidator.Mediator.WriteValidationWarning(warning);
               break;
            case (BadCertificateAction.Unset):
               // Unset is handled as Warn, which writes the combined warning and returns true. A
               // second warning then explains that no action was set.
               returnResult = PromptForInvalidCertificateActionCallback(
                  BadCertificateAction.Warn,
                  certificateValidator);
               certificateValidator.Mediator.WriteValidationWarning(
                  Strings.Core_InvalidCertificate_UnsetAction);
               break;
            case (BadCertificateAction.Ignore):
               break;
         }

         return returnResult;
      }

      /// <summary>
      /// Prompt user asking what to do with certificate validation failure.
      /// </summary>
      /// <returns>The selected option</returns>
      public static PromptAction PromptForInvalidCertificateAction(PsHostUserInterface hostUi)
      {
         ChoiceDescription[] choices = FillUserChoices();

         // Deny is both the default choice passed to the host and the result when hostUi is null
         // or the prompt throws.
         PromptAction selectedChoice = PromptAction.Deny;
         if (hostUi != null)
         {
            try
            {
               var result = hostUi.PromptForChoice(
                  Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_Title,
                  Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate,
                  new Collection<ChoiceDescription>(choices),
                  (int)selectedChoice);

               // Ignore unexpected 
               if (result > 0)
               {
                  // The cast maps a choice index to the PromptAction with the same number. This
                  // only works while the order built in FillUserChoices lines up with the enum's
                  // values.
                  selectedChoice = (PromptAction)result;
               }
            }
            catch (Exception e)
            {
               var invalidChoiceException = new VimException(
                  "Core_InvalidCertificate_InvalidUserChoice",
                  ErrorCategory.InvalidData,
                  Strings.Core_InvalidCertificate_InvalidUserChoice,
                  VimExceptionSeverity.WarningBlocking,
                  innerException: e);
               
               // The failure is reported as a non-terminating warning and the method still returns
               // Deny.
               CoreServiceFactory.CoreService.ErrorService.ProcessErrorEnsureNonTerminating(invalidChoiceException);
            }
         }

         return selectedChoice;
      }

      private static bool DoPromptAction(PromptAction selectedAction, string host, string certificateThumbprint)
      {
         bool returnResult = true;

         // Deny raises the error and returns false. The three accept choices record a certificate
         // exception at their level and return true.
         switch (selectedAction)
         {
            case PromptAction.Deny:
               FailWithInvalidCertificate(host, certificateThumbprint);
               returnResult = false;
               break;
            case PromptAction.AcceptOnce:
               TrustedCertificateStore.AddSessionCertificateException(host, certificateThumbprint);
               break;
            case PromptAction.AcceptPermanently:
               TrustedCertificateStore.AddUserCertificateException(host, certificateThumbprint);
               break;
            case (PromptAction.PermanentlySaveForAllUsers):
               TrustedCertificateStore.AddCertificateExceptionForAllUsers(host, certificateThumbprint);
               break;
         }
         return returnResult;
      }

      private static void FailWithInvalidCertificate(string host, string certificateThumbprint)
      {
         var error = string.Format(
            Strings.Core_InvalidCertificate_Fail,
            host,
            certificateThumbprint);

         // Passes the host and thumbprint to the exception as well as in the formatted message.
         CoreServiceFactory.CoreService.ErrorService.ProcessError(new InvalidCertificateException(
            "Core_InvalidCertificate_Fail",
            ErrorCategory.SecurityError,
            error,
            host: host,
            certificateThumbprint: certificateThumbprint));
      }

      private static ChoiceDescription[] FillUserChoices()
      {
         // Three slots hold Deny, AcceptOnce and AcceptPermanently. An administrator gets a
         // four-slot array instead, with the all-users choice in slot 3 so that its index lines up
         // with PermanentlySaveForAllUsers.
         var choices = new ChoiceDescription[3];

         bool isCurrentUserAdministrator = IsCurrentUserAdministrator();
         if (isCurrentUserAdministrator)
         {
            choices = new ChoiceDescription[4];
            choices[3] = new ChoiceDescription(
               Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptForAllUsers,
               Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptForAllUsers_Help);
         }
         
         // Slots 0 to 2 are filled after the array has been chosen, so both array sizes receive
         // them.
         choices[0] = new ChoiceDescription(
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_Deny,
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_Deny_Help);
         choices[1] = new ChoiceDescription(
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptOnce,
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptOnce_Help);
         choices[2] = new ChoiceDescription(
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptPermanently,
            Strings.Common_SharedCertificateHelper_PromptForInvalidCertificate_AcceptPermanently_Help);
         
         return choices;
      }

      private static bool IsCurrentUserAdministrator()
      {
         bool isCurrentUserAdministrator = false;

         // See if we're Admin.
         var appDomain = Thread.GetDomain();

         // With this policy the thread principal is a WindowsPrincipal, and the cast below depends
         // on that.
         appDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

         var windowsPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;

         // Checks membership in the built-in Administrators role.
         isCurrentUserAdministrator = windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);

         return isCurrentUserAdministrator;
      }
   }
}
