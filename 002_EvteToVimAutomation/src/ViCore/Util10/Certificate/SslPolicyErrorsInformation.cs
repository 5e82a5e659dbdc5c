/*
 * Turns a set of TLS policy errors into a readable list appended to the caller's StringBuilder.
 * The two public BuildErrorList overloads add a heading only when no errors were seen before for
 * the endpoint; the URI overload names host and port in that heading. Both then call
 * BuildBaseErrorList. That method adds a bulleted entry for each error kind that previousErrors
 * does not already contain, expands chain errors into one entry per failing chain status, and
 * always ends with the certificate itself. Every entry is followed by a blank line, and all texts
 * come from the Strings resources.
 */
using EvteTo.VimAutomation.Common.Util10.Resources;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
      public static class SslPolicyErrorsInformation
      {
         /// <summary>
         /// Bullet prefix for each entry: {0} takes the description, giving "* " followed by the
         /// text.
         /// </summary>
         private const string ERROR_WARNING_FORMAT = "* {0}";

         /// <summary>
         /// Used when no URI is known, so the heading names no host. It only appends, so any text
         /// already in errors stays ahead of the new list.
         /// </summary>
         public static void BuildErrorList(SslPolicyErrors  sslErrors,X509Chain chain, X509Certificate2 certificate, SslPolicyErrors previousErrors,StringBuilder errors)
         {
            if (previousErrors == SslPolicyErrors.None) //only add did you mean to connect if action is possible
            {
               errors.AppendLine(Strings
                  .Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem);
               errors.AppendLine();
            }

            // Runs even when previousErrors is not None, so an endpoint with newly added error
            // kinds still gets their entries, just without the heading.
            BuildBaseErrorList(sslErrors, chain, certificate, previousErrors, errors);
         }

         private static void BuildBaseErrorList(SslPolicyErrors sslErrors, X509Chain chain, X509Certificate2 certificate, SslPolicyErrors previousErrors, StringBuilder errors)
         {
            // chain is dereferenced only in this branch, that is, only when chain errors are
            // present now and were not present before.
            if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateChainErrors))
            {
               // Each failing status in the chain gets its own bullet, so one chain error can
               // produce several entries.
               foreach (X509ChainStatus chainStatus in chain.ChainStatus)
               {
                  // Statuses that report NoError are skipped and add no bullet.
                  if (chainStatus.Status != X509ChainStatusFlags.NoError)
                  {
                     errors.AppendLine(string.Format(ERROR_WARNING_FORMAT,
                        GetChainStatusDescription(chainStatus.Status)));
                     errors.AppendLine();
                  }
               }
            }

            // Each flag is checked separately, so one call can list several kinds, always in the
            // order chain, name mismatch, not available.
            if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateNameMismatch))
            {
               errors.AppendLine(string.Format(ERROR_WARNING_FORMAT,
                  Strings
                     .Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateCnMismatch));
               errors.AppendLine();
            }

            if (HasUnhandledError(sslErrors, previousErrors, SslPolicyErrors.RemoteCertificateNotAvailable))
            {
               errors.AppendLine(string.Format(ERROR_WARNING_FORMAT,
                  Strings
                     .Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateNotAvailable));
               errors.AppendLine();
            }

            // Appended on every call, even when no new entries were added because all errors were
            // already in previousErrors. string.Format inserts the certificate's ToString text.
            errors.AppendLine(string.Format(
               Strings.Client20_ServerCertificateValidationManager_Certificate, certificate));
            errors.AppendLine();
         }

         /// <summary>
         /// True when currentError is set in sslErrors but not in previousErrors. Example: with
         /// sslErrors = NameMismatch|ChainErrors and previousErrors = NameMismatch, it is true for
         /// ChainErrors and false for NameMismatch.
         /// </summary>
         private static bool HasUnhandledError(SslPolicyErrors sslErrors, SslPolicyErrors previousErrors, SslPolicyErrors currentError)
         {
            return ((sslErrors & currentError) == currentError) && !((previousErrors & currentError) == currentError);
         }

         /// <summary>
         /// Maps a single chain status flag to its resource text. The switch matches exact values,
         /// so a combined flag value falls to the default.
         /// </summary>
         private static string GetChainStatusDescription(X509ChainStatusFlags chainStatus)
         {
            string chainStatusDescription;

            switch (chainStatus)
            {
               case X509ChainStatusFlags.CtlNotSignatureValid:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_CtlNotSignatureValid;
                  break;
               case X509ChainStatusFlags.CtlNotTimeValid:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_CtlNotTimeValid;
                  break;
               case X509ChainStatusFlags.CtlNotValidForUsage:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_CtlNotValidForUsage;
                  break;
               case X509ChainStatusFlags.Cyclic:
                  chainStatusDescription =
                     Strings.Client20_ServerCertificateValidationManager_Cyclic;
                  break;
               case X509ChainStatusFlags.HasExcludedNameConstraint:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_HasExcludedNameConstraint;
                  break;
               case X509ChainStatusFlags.HasNotDefinedNameConstraint:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_HasNotDefinedNameConstraint;
                  break;
               case X509ChainStatusFlags.HasNotPermittedNameConstraint:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_HasNotPermittedNameConstraint;
                  break;
               case X509ChainStatusFlags.HasNotSupportedNameConstraint:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_HasNotSupportedNameConstraint;
                  break;
               case X509ChainStatusFlags.InvalidBasicConstraints:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_InvalidBasicConstraints;
                  break;
               case X509ChainStatusFlags.InvalidExtension:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_InvalidExtension;
                  break;
               case X509ChainStatusFlags.InvalidNameConstraints:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_InvalidNameConstraints;
                  break;
               case X509ChainStatusFlags.InvalidPolicyConstraints:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_InvalidPolicyConstraints;
                  break;
               case X509ChainStatusFlags.NoIssuanceChainPolicy:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_NoIssuanceChainPolicy;
                  break;
               case X509ChainStatusFlags.NotSignatureValid:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManagerNotSignatureValid;
                  break;
               case X509ChainStatusFlags.NotTimeNested:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_NotTimeNested;
                  break;
               case X509ChainStatusFlags.NotTimeValid:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_NotTimeValid;
                  break;
               case X509ChainStatusFlags.NotValidForUsage:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_NotValidForUsage;
                  break;
               case X509ChainStatusFlags.OfflineRevocation:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_OfflineRevocation;
                  break;
               case X509ChainStatusFlags.PartialChain:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_PartialChain;
                  break;
               case X509ChainStatusFlags.RevocationStatusUnknown:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_RevocationStatusUnknown;
                  break;
               case X509ChainStatusFlags.Revoked:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_Revoked;
                  break;
               case X509ChainStatusFlags.UntrustedRoot:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_UntrustedRoot;
                  break;
               // Reached by flags with no case above, such as ExplicitDistrust or
               // HasWeakSignature, and by combined values.
               default:
                  chainStatusDescription =
                     Strings
                        .Client20_ServerCertificateValidationManager_Unknown;
                  break;
            }

            return chainStatusDescription;
         }

         /// <summary>
         /// Same as the overload without a URI, except that the heading names the target endpoint.
         /// </summary>
         public static void BuildErrorList(Uri targetUri,SslPolicyErrors  sslErrors,X509Chain chain, X509Certificate2 certificate,SslPolicyErrors previousErrors, StringBuilder errors)
         {
            if (previousErrors == SslPolicyErrors.None) //only add did you mean to connect if action is possible
            {
               var target = $"{targetUri.Host}:{targetUri.Port}";
               errors.AppendLine(string.Format(Strings.Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem_ForHost,target));
               errors.AppendLine();
            }
            BuildBaseErrorList(sslErrors, chain, certificate, previousErrors, errors);
         }
      }
   }
