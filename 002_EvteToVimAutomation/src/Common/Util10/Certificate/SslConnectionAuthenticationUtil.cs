using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using OidGroup = System.Security.Cryptography.OidGroup;

namespace EvteTo.VimAutomation.Common.Util10.Certificate
{
   /// <summary>
   /// Provides utility methods for authentication of SSL connections based on the given certificate.
   /// </summary>
   public static class SslConnectionAuthenticationUtil
   {
      /// <summary>
      /// Tag numbers of the GeneralName choices in an X.509 subjectAltName. Only DnsName and
      /// IpAddress are read below.
      /// </summary>
      internal enum GeneralNameType
      {
         OtherName = 0x00,
         Email = 0x01, // RFC822 name
         DnsName = 0x02,
         X400Address = 0x03,
         DirectoryName = 0x04,
         EdiPartyName = 0x05,
         UniformResourceIdentifier = 0x06,
         IpAddress = 0x07,
         RegisteredId = 0x08
      }

      /// <summary>
      /// X509v3 certificate extension OID for Subject Alternative Name
      /// </summary>
      private const string SUBJECT_ALT_NAME_CERTIFICATE_EXTENSION_OID = "2.5.29.17"; // SubjectAltName OID;

      /// <summary>
      /// Object Identifier for X509v3 certificate extension 
      /// Certificate extension used to indicate one or more purposes for which the public key is 
      /// to be used, that's in addition to or in place of the basic purposes indicated in the key 
      /// usage extension. 
      /// </summary>
      private const string OID_CERTIFICATE_USAGE_FOR_SERVER_AUTHENTICATION = "1.3.6.1.5.5.7.3.1";          
      
      /// <summary>
      /// Authenticate SSL connection that is established with a specific host.
      /// </summary>
      /// <param name="hostName">Host name to connect.</param>
      /// <param name="certificate">Server certificate to match host to.</param>
      /// <param name="chain">Verification certificate chain, partially filled when available.</param>
      /// <param name="sslErrors">Verification SSL analysis errors that occurred if any.</param>
      /// <returns>In case there are no SSL errors success value true is returned. Otherwise result is false, and SSL errors are
      /// outputted. Note that partial analysis errors could be present, even if result is true. These could indicate one of
      /// S_C_REV_UNABLE_TO_CHECK or S_C_REV_OFFLINE, that means the certificate revocation cannot be checked due to permission settings
      /// in firewall, network connnectivity, CRL availability.</returns>
      public static bool AuthenticateSslConnection(string hostName, X509Certificate2 certificate, out X509Chain chain, out SslPolicyErrors sslErrors)
      {
         // Errors build up as flags, so one certificate can report chain and name problems
         // together.
         sslErrors = SslPolicyErrors.None;
         chain = null;

         // Make sure a certificate was actually sent
         if (certificate == null)
         {
            // With no certificate, chain stays null and no other check runs.
            sslErrors |= SslPolicyErrors.RemoteCertificateNotAvailable;
         }
         else
         {
            // The chain is assigned even when building fails, so callers can inspect its status.
            if (!IsCertificateTrustedForSsl(certificate, out chain))
            {
               sslErrors |= SslPolicyErrors.RemoteCertificateChainErrors;
            }

            // Compare the subject names from the certificate and supplied host name 
            // If not matching we would return an error code.
            if (!GetValidSubjectNames(certificate).Any(vn => HostnameMatch(vn, hostName)))
            {
               // This fails only when neither the simple name nor any DNS or IP alternative name
               // matches hostName. A null hostName throws from HostnameMatch.
               sslErrors |= SslPolicyErrors.RemoteCertificateNameMismatch;
            }
         }

         // Returns true only when no flag was set.
         return (sslErrors == SslPolicyErrors.None);
      }

      /// <summary>
      /// Checks if a certificate is trusted for Ssl.
      /// </summary>
      public static bool IsCertificateTrustedForSsl(X509Certificate2 certificate, out X509Chain chain, 
         X509RevocationMode revocationMode = X509RevocationMode.Online, X509Certificate2Collection extraStore = null)
      {
         if (certificate == null)
         {
            throw new ArgumentNullException("certificate");
         }

         // Create a new, simple policy chain
         chain = X509Chain.Create();

         // Setup policy using always online revocation checking
         chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
         // The default mode is Online, so a call may need network access to revocation sources.
         // Revocation of the root itself is not checked.
         chain.ChainPolicy.RevocationMode = revocationMode;

         // Specify the certificate usage for server authentication
         chain.ChainPolicy.ApplicationPolicy.Add(Oid.FromOidValue(OID_CERTIFICATE_USAGE_FOR_SERVER_AUTHENTICATION, OidGroup.All));

         // Add any supplied extra store info
         if (extraStore != null)
         {
            // Extra certificates can supply intermediates for building, but they do not make a
            // root trusted by themselves. A chain whose certificates do not allow server
            // authentication fails Build.
            chain.ChainPolicy.ExtraStore.AddRange(extraStore);
         }

         // See if this chain is truted
         return chain.Build(certificate);
      }

      /// <summary>
      /// Fetch the subject names, them being the simple subject name 
      /// and all subject alternative names.
      /// </summary>
      public static IList<string> GetValidSubjectNames(X509Certificate2 certificate)
      {
         if (certificate == null)
         {
            throw new ArgumentNullException("certificate");
         }

                  // The simple name comes first, then the alternative names in certificate order.
                  var subjectNames = new List<string>()
                  {
                     certificate.GetNameInfo(X509NameType.SimpleName, false)
                  };
         subjectNames.AddRange(GetSubjectAlternativeNames(certificate));

         return subjectNames;
      }

      /// <summary>
      /// Extracts the string subject alternative names DNS or IP from the given certificate.
      /// </summary>
      /// <seealso cref="https://technet.microsoft.com/en-us/library/ff625722%28WS.10%29.aspx"/>
      /// <returns>The subject alternative names.</returns>
      public static IList<string> GetSubjectAlternativeNames(X509Certificate2 certificate)
      {
         if (certificate == null)
         {
            throw new ArgumentNullException("certificate");
         }

         var subjectAlternativeNames = new List<string>();

         // Indexing by OID yields null when the extension is absent, which gives an empty list.
         X509Extension extension = (certificate.Extensions[SUBJECT_ALT_NAME_CERTIFICATE_EXTENSION_OID]);
         if (extension != null)
         {
            List<string> subjectAlternativeNamesFromExtension = GetSubjectAlternativeNames(extension.RawData);
            subjectAlternativeNames.AddRange(subjectAlternativeNamesFromExtension);
         }

         return subjectAlternativeNames;
      }

      /// <summary>
      /// Scans the supplied raw certificate data and fetches the DNS and IP entries in it if any exist
      /// </summary>
      /// <param name="rawData">The raw binary certificate data</param>
      /// <returns>The DNS and IP names found</returns>
      private static List<string> GetSubjectAlternativeNames(byte[] rawData)
      {
         if (rawData == null)
         {
            throw new ArgumentNullException("rawData");
         }

         var subjectAlternativeNames = new List<string>();
         // Each element is read as a context-tagged GeneralName. Example: tag 0x82 has bit 0x80
         // set, and 0x82 & 0x1F = 2, which is DnsName. Tag 0x87 gives IpAddress.
         var derReader = new DerSequenceReader(rawData);
         while (derReader.HasData)
         {
            byte curValue = derReader.PeekTag();
            // A tag without the context-specific class bit cannot be a GeneralName choice, so the
            // data is rejected.
            if ((curValue & 0x80) == 0)
            {
               throw new InvalidDataException("Subject alternative name format error: missing context flag.");
            }

            // The low five bits hold the tag number. The class and constructed bits are ignored
            // here.
            var namesType = (GeneralNameType)(curValue & 0x1F);
            
            switch (namesType)
            {
               case GeneralNameType.DnsName:
                  subjectAlternativeNames.Add(derReader.ReadIA5String());
                  break;
               case GeneralNameType.IpAddress:
                  byte[] address = derReader.ReadOctetString();
                  // Four bytes are IPv4 and sixteen are IPv6. Any other length aborts the whole
                  // parse instead of skipping the entry.
                  if (address.Length == 4)
                  {
                     subjectAlternativeNames.Add(FormatIPv4Address(address));
                  }
                  else if (address.Length == 16)
                  {
                     subjectAlternativeNames.Add(FormatIPv6Address(address));
                  }
                  else
                  {
                     throw new InvalidDataException("Cannot parse IPAddress subject alternative name.");
                  }
                  break;
               default:
                  // Other name types, such as email, URI and directory names, are skipped and not
                  // returned.
                  derReader.SkipValue();
                  break;
            }
         }
         return subjectAlternativeNames;
      }

      /// <summary>
      /// Converts an IP address to a formatted IPv6 string
      /// </summary>
      /// <param name="rawData">The raw bytes</param>
      /// <returns>The formatted IP address</returns>        
      public static string FormatIPv6Address(byte[] rawData)
      {
         if (rawData == null)
         {
            throw new ArgumentNullException("rawData");
         }

         if (rawData.Length != 16)
         {
            throw new ArgumentOutOfRangeException("rawData", rawData.Length,
               "Raw data for IPv6 address must be of length 16.");
         }

         // Always format as a two byte group, then join into the IPv6 format with colons.
         var ipv6Bytes = new List<string>();

         // Pairs of bytes form eight groups in uppercase hex, with no leading zeros and no ::
         // compression. Bytes 0x0A,0x0B give "A0B", and a zero pair gives "0".
         for (int i = 0; i < rawData.Length; i += 2)
         {
            ipv6Bytes.Add(string.Format("{0:X}", (rawData[i] << 8) | rawData[i + 1]));
         }

         var formattedStringBuilder = new StringBuilder();
         // The result is bracketed, so an IPv6 entry matches only a hostName written with
         // brackets.
         formattedStringBuilder.Append('[');
         formattedStringBuilder.Append(string.Join(":", ipv6Bytes));
         formattedStringBuilder.Append(']');

         return formattedStringBuilder.ToString();;
      }

      /// <summary>
      /// Converts an IP address to a formatted IPv4 string
      /// </summary>
      /// <param name="rawData">The raw IP address</param>
      /// <returns>Formatted IP address string</returns>
      public static string FormatIPv4Address(byte[] rawData)
      {
         if (rawData == null)
         {
            throw new ArgumentNullException("rawData");
         }

         if (rawData.Length != 4)
         {
            throw new ArgumentOutOfRangeException("rawData", rawData.Length,
               "Raw data for IPv4 address must be of length 4.");
         }

         // Each byte is printed in decimal (0 to 255), separated by dots, with no padding.
         return string.Format("{0}.{1}.{2}.{3}", rawData[0], rawData[1], rawData[2], rawData[3]);
      }

      /// <summary>
      /// Compare if the hostname matches the pattern, caring about wildcards in the pattern.
      /// </summary>
      public static bool HostnameMatch(string hostnamePattern, string hostname)
      {
         if (hostnamePattern == null)
         {
            throw new ArgumentNullException("hostnamePattern");
         }

         if (hostname == null)
         {
            throw new ArgumentNullException("hostname");
         }

         // Check for wildcard pattern match
         if (hostnamePattern.StartsWith("*"))
         {
            // Only a pattern starting with "*." is a wildcard. "*" alone or "*x.y" falls through
            // to an exact comparison.
            var wildcardKey = hostnamePattern.Substring(1);
            if ((wildcardKey != String.Empty) && wildcardKey.StartsWith("."))
            {
               // Our hostname ends with the characters that follow wildcard.
               bool result = hostname.EndsWith(wildcardKey, StringComparison.InvariantCultureIgnoreCase);

               // The hostname does not have additional dots remaining after tail from the pattern is removed.
               result = result && !hostname.Substring(0, hostname.Length - wildcardKey.Length).Contains(".");
               // The wildcard covers exactly one label: "*.b.c" matches "a.b.c" but neither
               // "x.a.b.c" nor "b.c".
               return result;
            }
         }

         // Always do case insensitive compare to validate name match
         return hostnamePattern.Equals(hostname, StringComparison.InvariantCultureIgnoreCase);
      }
   }
}
