/*
 * Holds token data taken from an STS response as read-only properties, set once in the
 * constructor. Nullable values stay null when the response left them out.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.Binding.Sts
{
   internal class SamlSecurityTokenImpl : SamlSecurityToken
   {
      public SamlSecurityTokenImpl(XmlElement rawToken, TokenType tokenType,
         DateTime? created, DateTime? expires, bool? renewable, bool? delegateable,
         X509Certificate2 signingKeyPair)
      {
         RawToken = rawToken;
         TokenType = tokenType;
         Created = created;
         Expires = expires;
         Renewable = renewable;
         Delegateable = delegateable;
         // Null for tokens issued without a signing certificate, such as bearer tokens from
         // credentials. RenewHoKToken reads it back as the certificate to sign the renewal with.
         SigningKeyPair = signingKeyPair;
      }

      public X509Certificate2 SigningKeyPair { get; private set; }
      public bool? Delegateable { get; private set; }
      public DateTime? Created { get; private set; }
      public DateTime? Expires { get; private set; }
      public bool? Renewable { get; private set; }
      public XmlElement RawToken { get; private set; }
      public TokenType TokenType { get; private set; }
   }
}
