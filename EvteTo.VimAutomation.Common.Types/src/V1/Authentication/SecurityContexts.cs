using System;
using System.Xml;

namespace EvteTo.VimAutomation.Common.Types.V1.Authentication
{
   /// <summary>
   /// Hands out a SAML bearer token to log in with.
   /// </summary>
   public interface SamlSecurityContext
   {
      XmlElement GetSamlBearerToken();
   }

   /// <summary>
   /// Hands out an OAuth2 bearer token, renewed as needed.
   /// </summary>
   public interface OAuth2SecurityContext : IDisposable
   {
      OAuth2BearerToken GetOAuth2BearerToken();
   }

   /// <summary>
   /// An OAuth2 access token, with the OpenID token and scopes that came with it.
   /// </summary>
   public class OAuth2BearerToken
   {
      public string AccessToken { get; set; }

      public string OpenIdToken { get; set; }

      public string[] Scope { get; set; }

      public DateTime? ValidUntil { get; set; }
   }
}
