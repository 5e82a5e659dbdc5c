using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace EvteTo.Binding.Sts
{
   /// <summary>
   /// Kind of a SAML token issued by the STS.
   /// </summary>
   public enum TokenType
   {
      Unknown,
      Bearer,
      HolderOfKey,
   }

   /// <summary>
   /// A SAML token issued by the STS.
   /// </summary>
   public interface SamlSecurityToken
   {
      X509Certificate2 SigningKeyPair { get; }
      bool? Delegateable { get; }
      DateTime? Created { get; }
      DateTime? Expires { get; }
      bool? Renewable { get; }
      XmlElement RawToken { get; }
      TokenType TokenType { get; }
   }

   /// <summary>
   /// A client of a security token service.
   /// </summary>
   public interface SecurityTokenService
   {
   }
}
