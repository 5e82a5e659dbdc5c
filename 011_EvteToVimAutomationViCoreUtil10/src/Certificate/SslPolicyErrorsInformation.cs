/*
 * Turns SSL policy errors and X509 chain status into a readable multi-line report appended to a
 * StringBuilder. Both BuildErrorList overloads add a header only when previousErrors is None; one
 * header is generic, the other names host:port. Both then share BuildBaseErrorList, which lists
 * each error kind not already covered by previousErrors and ends with a line describing the
 * certificate. Calling again on the same builder with a growing previousErrors therefore adds only
 * the newly seen problems, without a second header.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net.Security;
using EvteTo.VimAutomation.ViCore.Util10.Resources;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public static class SslPolicyErrorsInformation
   {
      /// <summary>
      /// Bullet format for each problem line; a description "X" becomes "* X".
      /// </summary>
      private const string ERROR_WARNING_FORMAT = "* {0}";

      public static void BuildErrorList(SslPolicyErrors sslErrors, X509Chain chain, X509Certificate2 certificate, SslPolicyErrors previousErrors, StringBuilder errors)
      {
         // The header is written only on the first pass; once previousErrors carries any flag, the
         // builder is assumed to have it already.
         if (previousErrors == System.Net.Security.SslPolicyErrors.None)
         {
            errors.AppendLine(Strings.Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem);
            errors.AppendLine();
         }
         BuildBaseErrorList(sslErrors, chain, certificate, previousErrors, errors);
      }

      /// <summary>
      /// Lists chain errors, then name mismatch, then a missing certificate, each followed by a
      /// blank line. Kinds already reported in previousErrors are skipped.
      /// </summary>
      private static void BuildBaseErrorList(SslPolicyErrors sslErrors, X509Chain chain, X509Certificate2 certificate, SslPolicyErrors previousErrors, StringBuilder errors)
      {
         // Only in this branch is chain dereferenced; each chain status entry that is not NoError
         // becomes its own bullet line.
         if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateChainErrors))
         {
            foreach (X509ChainStatus status in chain.ChainStatus)
            {
               if (status.Status != System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NoError)
               {
                  errors.AppendLine(string.Format(ERROR_WARNING_FORMAT, GetChainStatusDescription(status.Status)));
                  errors.AppendLine();
               }
            }
         }
         if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateNameMismatch))
         {
            errors.AppendLine(string.Format(ERROR_WARNING_FORMAT, Strings.Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateCnMismatch));
            errors.AppendLine();
         }
         if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateNotAvailable))
         {
            errors.AppendLine(string.Format(ERROR_WARNING_FORMAT, Strings.Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateNotAvailable));
            errors.AppendLine();
         }

         // The certificate line is added on every call, even when no new error was listed.
         // string.Format inserts the certificate's ToString text into the localized pattern.
         errors.AppendLine(string.Format(Strings.Client20_ServerCertificateValidationManager_Certificate,
            certificate));
         errors.AppendLine();
      }

      /// <summary>
      /// True only when the flag is set now and was not reported before. For example, with
      /// sslErrors = ChainErrors|NameMismatch and previousErrors = ChainErrors, NameMismatch gives
      /// true and ChainErrors gives false.
      /// </summary>
      private static bool HasUnhandledError(SslPolicyErrors sslErrors,
           SslPolicyErrors previousErrors, SslPolicyErrors currentError)
      {
         return ((sslErrors & currentError) == currentError) &&
                ((previousErrors & currentError) != currentError);
      }

      /// <summary>
      /// Maps one chain status value to its localized description. The switch matches exact enum
      /// values, so a flag that is not listed, or several flags combined in one value, falls
      /// through to the Unknown text.
      /// </summary>
      private static string GetChainStatusDescription(X509ChainStatusFlags chainStatus)
      {
         string errorDescription;
         switch (chainStatus)
         {
            case X509ChainStatusFlags.CtlNotSignatureValid:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_CtlNotSignatureValid;
               break;
            case X509ChainStatusFlags.CtlNotTimeValid:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_CtlNotTimeValid;
               break;
            case X509ChainStatusFlags.CtlNotValidForUsage:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_CtlNotValidForUsage;
               break;
            case X509ChainStatusFlags.Cyclic:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_Cyclic;
               break;
            case X509ChainStatusFlags.HasExcludedNameConstraint:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_HasExcludedNameConstraint;
               break;
            case X509ChainStatusFlags.HasNotDefinedNameConstraint:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_HasNotDefinedNameConstraint;
               break;
            case X509ChainStatusFlags.HasNotPermittedNameConstraint:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_HasNotPermittedNameConstraint;
               break;
            case X509ChainStatusFlags.HasNotSupportedNameConstraint:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_HasNotSupportedNameConstraint;
               break;
            case X509ChainStatusFlags.InvalidBasicConstraints:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_InvalidBasicConstraints;
               break;
            case X509ChainStatusFlags.InvalidExtension:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_InvalidExtension;
               break;
            case X509ChainStatusFlags.InvalidNameConstraints:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_InvalidNameConstraints;
               break;
            case X509ChainStatusFlags.InvalidPolicyConstraints:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_InvalidPolicyConstraints;
               break;
            case X509ChainStatusFlags.NoIssuanceChainPolicy:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_NoIssuanceChainPolicy;
               break;
            case X509ChainStatusFlags.NotSignatureValid:
               errorDescription = Strings.Client20_ServerCertificateValidationManagerNotSignatureValid;
               break;
            case X509ChainStatusFlags.NotTimeNested:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_NotTimeNested;
               break;
            case X509ChainStatusFlags.NotTimeValid:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_NotTimeValid;
               break;
            case X509ChainStatusFlags.NotValidForUsage:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_NotValidForUsage;
               break;
            case X509ChainStatusFlags.OfflineRevocation:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_OfflineRevocation;
               break;
            case X509ChainStatusFlags.PartialChain:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_PartialChain;
               break;
            case X509ChainStatusFlags.RevocationStatusUnknown:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_RevocationStatusUnknown;
               break;
            case X509ChainStatusFlags.Revoked:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_Revoked;
               break;
            case X509ChainStatusFlags.UntrustedRoot:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_UntrustedRoot;
               break;
            // Covers NoError and any status value not named above.
            default:
               errorDescription = Strings.Client20_ServerCertificateValidationManager_Unknown;
               break;
         }
         return errorDescription;
      }

      public static void BuildErrorList(Uri targetUri, SslPolicyErrors sslErrors, X509Chain chain, X509Certificate2 certificate, SslPolicyErrors previousErrors, StringBuilder errors)
      {
         if (previousErrors == SslPolicyErrors.None)
         {
            string hostDescription = string.Format("{0}:{1}", targetUri.Host, targetUri.Port);
            errors.AppendLine(string.Format(Strings.Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem_ForHost, hostDescription));
            errors.AppendLine();
         }
         BuildBaseErrorList(sslErrors, chain, certificate, previousErrors, errors);
      }
   }
}
