/*
 * Encrypts a string with the RSA public key from given certificate bytes, using PKCS#1 padding,
 * then reverses the ciphertext and returns it as base64.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class CryptoSupport
   {
      public static String Encrypt(byte[] serverCert, string plainText)
      {
         if (serverCert == null)
         {
            throw new ArgumentNullException("serverCert");
         }

         if (plainText == null)
         {
            throw new ArgumentNullException("plainText");
         }

         // plainText is already known to be non-null here, so this check only rejects the empty
         // string.
         if (String.IsNullOrEmpty(plainText))
         {
            throw new ArgumentException("Empty plainText");
         }

         var publicKey = new X509Certificate2(serverCert).GetRSAPublicKey();
         // UTF-16 little-endian encoding gives two bytes per character, so "ab" becomes 4 bytes.
         var clearBytes = Encoding.Unicode.GetBytes(plainText);
         var encryptedBytes = publicKey.Encrypt(clearBytes, RSAEncryptionPadding.Pkcs1);

         // The encrypted bytes are reversed to produce the LSB-first byte order expected on the other side.
         Array.Reverse(encryptedBytes);

         var ret = Convert.ToBase64String(encryptedBytes);

         return ret;
      }
   }
}
