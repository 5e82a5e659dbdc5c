using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.Resources;
using System;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.VimAutomation.Sdk.Util10.Cryptography
{
   /// <summary>
   /// Provides utility functions to create X509Certificate2 objects.
   /// </summary>
   public static class CertificateUtil
   {
      /// <summary>
      /// Default size of 2048.
      /// </summary>
      private const int KEY_SIZE = 2048;

      /// <summary>
      /// Default next 2 months validity timespan.
      /// </summary>
      private static readonly TimeSpan DefaultValidityTimeSpan = new TimeSpan(60, 0, 0, 0);

      /// <summary>
      /// Create a new self-signed certificate. The certificate will have a key
      /// pair of 2048 size. The certificate has start date set to yesterday
      /// and end date set to 60 days from yesterday. The certificate is created in memory.
      /// </summary>
      /// <param name="issuerAndSubjectName">Subject name of the certificate issuer.</param>
      /// <returns>Newly created self-signed X509Certificate2 certificate object.</returns>
      public static X509Certificate2 CreateSelfsignedCertificateInMemoryStore(string issuerAndSubjectName)
      {
         // An empty name passes this check and produces the subject "CN=".
         if (issuerAndSubjectName == null)
         {
            throw new ArgumentNullException(nameof(issuerAndSubjectName));
         }

         // Format the issuer and subject name
         string issuerAndSubject = String.Format("CN={0}", issuerAndSubjectName);

         // Create a certificate that is valid from yesterday until 2 month from now.
         DateTime startTime = DateTime.Now.AddDays(-1);
         DateTime endTime = startTime + DefaultValidityTimeSpan; // start + 60 days == now + 59 days

         return CreateSelfsignedCertificateInMemoryStore(issuerAndSubject, startTime, endTime);
      }

      /// <summary>
      /// Create a new self-signed certificate. The certificate will have a key
      /// pair of 2048 size. The certificate is created in memory.
      /// </summary>
      /// <param name="subjectName">Subject name of the certificate issuer.</param>
      /// <param name="startTime">Start date of the certificate.</param>
      /// <param name="endTime">End date of the certificate.</param>
      /// <returns>Newly created self-signed X509Certificate2 certificate obejct.</returns>
      public static X509Certificate2 CreateSelfsignedCertificateInMemoryStore(
         string subjectName, DateTime startTime, DateTime endTime)
      {
         // Generate the key pair
         // 2048 is the current and preferred value.
         System.Security.Cryptography.RSA keyPair;
         try
         {
            // A failure to create the key pair is reported as a Critical VimException, with
            // the original exception kept as the inner exception.
            keyPair = System.Security.Cryptography.RSA.Create(KEY_SIZE);
         }
         catch(Exception e)
         {
            throw new VimException(
               "Sdk_Util10_CertificateUtil_CreateSelfsignedCertificateInMemoryStore_RsaCreateFailed",
               ErrorCategory.NotSpecified,
               string.Format(Strings.Sdk_Util10_CertificateUtil_CreateSelfsignedCertificateInMemoryStore_RsaCreateFailed,
                  e.Message),
               VimExceptionSeverity.Critical,
               null,
               e);
         }

         return CreateSelfsignedCertificateInMemoryStore(subjectName, startTime, endTime, keyPair);
      }

      /// <summary>
      /// Create a new self-signed certificate. The certificate is created in memory.
      /// </summary>
      /// <param name="subjectName">Subject name of the certificate issuer.</param>
      /// <param name="startTime">Start date of the certificate.</param>
      /// <param name="endTime">End date of the certificate.</param>
      /// <param name="keyPair">RSA key pair that will be used for the certificate request.</param>
      /// <returns>Newly created self-signed X509Certificate2 certificate object.</returns>
      public static X509Certificate2 CreateSelfsignedCertificateInMemoryStore(
         string subjectName, DateTime startTime, DateTime endTime, System.Security.Cryptography.RSA keyPair)
      {
         if(String.IsNullOrEmpty(subjectName))
         {
            throw(new ArgumentNullException(nameof(subjectName)));
         }
         // Compare > 0 means an equal start and end time are accepted.
         if(DateTime.Compare(startTime, endTime) > 0)
         {
            throw (new ArgumentException("Start date must be before end date."));
         }
         // The end time is compared against local DateTime.Now. A start time in the past is
         // allowed.
         if(DateTime.Compare(DateTime.Now, endTime) > 0)
         {
            throw (new ArgumentException("End date must be after current date."));
         }

         // This runs after the date checks, so a bad date is reported before a null key.
         if(keyPair == null)
         {
            throw(new ArgumentNullException(nameof(keyPair)));
         }

         // StartsWith is case-sensitive, so "cn=host" becomes "CN=cn=host".
         if(false == subjectName.StartsWith("CN="))
         {
            subjectName = String.Format("CN={0}", subjectName);
         }

         // The self-signature uses SHA-256 with PKCS#1 v1.5 padding.
         var certRequest = new System.Security.Cryptography.X509Certificates.CertificateRequest(
            subjectName,
            keyPair,
            System.Security.Cryptography.HashAlgorithmName.SHA256,
            System.Security.Cryptography.RSASignaturePadding.Pkcs1);

         // The returned certificate carries the private key of keyPair.
         return certRequest.CreateSelfSigned(startTime, endTime);
      }


      // Texts "-----BEGIN CERTIFICATE-----" and "-----END CERTIFICATE-----"
      // are hardcoded here, because we don't plan to support
      // PEM-encoded certificates separatelly (they should only come within private key),
      // so we don't expose them to calling code.
      private const string beginLabel = "-----BEGIN CERTIFICATE-----";
      private const string endLabel = "-----END CERTIFICATE-----";

      /// <summary>
      /// Converts PEM to X509Certificate2.
      /// </summary>
      /// <param name="pemFormattedCertificate">PEM-encoded certificate.</param>
      /// <returns>X509Certificate2 representing the same certificate as the PEM.</returns>
      public static X509Certificate2 PemToCertificate(string pemFormattedCertificate)
      {
         // Null or empty input yields null instead of an exception.
         if (String.IsNullOrEmpty(pemFormattedCertificate))
         {
            return null;
         }

         int beginPos = pemFormattedCertificate.IndexOf(beginLabel);
         if (beginPos < 0)
         {
            throw new ArgumentOutOfRangeException(nameof(pemFormattedCertificate),
               "The specified PEM-encoded value does not contain a CERTIFICATE field.");
         }

         // A LastIndexOf position that differs from IndexOf means a second header exists.
         if (pemFormattedCertificate.LastIndexOf(beginLabel) != beginPos)
         {
            throw new ArgumentOutOfRangeException(nameof(pemFormattedCertificate),
               "The specified PEM-encoded value contains more than one CERTIFICATE fields.");
         }

         // The search for the footer starts at the header, so a footer that appears before it is
         // ignored.
         int endPos = pemFormattedCertificate.IndexOf(endLabel, beginPos);

         if (endPos < 0)
         {
            throw new ArgumentOutOfRangeException(nameof(pemFormattedCertificate),
               "The specified PEM-encoded value does not contain a footer for the CERTIFICATE field.");
         }

         // The header is 27 characters long. With beginPos 0 and endPos 100, this gives start 27
         // and a body of 73 characters. Text outside the labels, such as a key block, is ignored.
         int start = beginPos + beginLabel.Length;
         string base64 = pemFormattedCertificate.Substring(start, endPos - start).Trim();

         // Trim only removes the outer whitespace. Convert.FromBase64String skips the inner line
         // breaks and throws FormatException on invalid base64.
         return new X509Certificate2(Convert.FromBase64String(base64));
      }
   }
}
