// Stand-in for the SSO security token service (STS): issues, renews and validates SAML 2.0 assertions (plain, not
// signed) over WS-Trust 1.3 for the users of the seed file. Users sign in with a username token; a holder-of-key
// request proves its key with a signature of the WS-Security timestamp. Issued tokens are kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace EvteTo.Sso.Server
{
   public class StsServer : SoapServer<StsServer>
   {
      private const string Wst = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
      private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
      private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
      private const string Saml = "urn:oasis:names:tc:SAML:2.0:assertion";
      private const string Ds = "http://www.w3.org/2000/09/xmldsig#";
      private static readonly TimeSpan DefaultLifetime = TimeSpan.FromHours( 1 );

      private readonly Dictionary<string, string> _users = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
      private readonly ConcurrentDictionary<string, Issued> _issued = new ConcurrentDictionary<string, Issued>();

      private record Issued( string User, X509Certificate2 Certificate, DateTime Expires );

      /// <summary>Starts the STS stand-in on 127.0.0.1 (port 0 picks a free one) and returns its address.</summary>
      public static Uri Start( int port = 0, string seedFile = null )
      {
         var server = new StsServer();
         foreach ( XmlElement user in LoadSeed( seedFile ).SelectNodes( "/sso/user" ) )
         {
            server._users[user.GetAttribute( "name" )] = user.GetAttribute( "password" );
         }
         return Start( server, port, "/sts/STSService" );
      }

      protected override string Answer( XmlDocument request, XmlNamespaceManager ns )
      {
         ns.AddNamespace( "wst", Wst );
         ns.AddNamespace( "wsse", Wsse );
         ns.AddNamespace( "wsu", Wsu );
         ns.AddNamespace( "saml2", Saml );
         ns.AddNamespace( "ds", Ds );
         var rst = request.SelectSingleNode( "/s:Envelope/s:Body/wst:RequestSecurityToken", ns )
            ?? throw new SoapFault( "f:InvalidRequest", Wst, "The request is not a WS-Trust RequestSecurityToken." );
         var requestType = rst.SelectSingleNode( "wst:RequestType", ns )?.InnerText;
         var now = DateTime.UtcNow;
         var created = rst.SelectSingleNode( "wst:Lifetime/wsu:Created", ns );
         var expires = rst.SelectSingleNode( "wst:Lifetime/wsu:Expires", ns );
         var lifetime = created != null && expires != null ? ToDate( expires ) - ToDate( created ) : DefaultLifetime;
         var delegatable = rst.SelectSingleNode( "wst:Delegatable", ns )?.InnerText ?? "false";

         if ( requestType == Wst + "/Issue" )
         {
            var (user, certificate) = Authenticate( request, ns );
            var holderOfKey = rst.SelectSingleNode( "wst:KeyType", ns )?.InnerText == Wst + "/PublicKey";
            if ( holderOfKey && certificate == null )
            {
               throw new SoapFault( "f:InvalidRequest", Wst, "A holder-of-key token needs a signed request with the confirmation certificate." );
            }
            var response = Issue( user, holderOfKey ? certificate : null, now, now + lifetime, delegatable );
            return $"<wst:RequestSecurityTokenResponseCollection xmlns:wst=\"{Wst}\">{response}</wst:RequestSecurityTokenResponseCollection>";
         }
         if ( requestType == Wst + "/Renew" )
         {
            var target = Find( rst.SelectSingleNode( "wst:RenewTarget/saml2:Assertion", ns ), now );
            if ( target?.Certificate == null || !IsSignedBy( request, ns, target.Certificate ) )
            {
               throw FailedAuthentication();
            }
            return Issue( target.User, target.Certificate, now, now + lifetime, delegatable );
         }
         if ( requestType == Wst + "/Validate" )
         {
            var valid = Find( rst.SelectSingleNode( "wst:ValidateTarget/saml2:Assertion", ns ), now ) != null;
            return $"<wst:RequestSecurityTokenResponse xmlns:wst=\"{Wst}\"><wst:TokenType>{Wst}/RSTR/Status</wst:TokenType>"
               + $"<wst:Status><wst:Code>{Wst}/status/{( valid ? "valid" : "invalid" )}</wst:Code></wst:Status></wst:RequestSecurityTokenResponse>";
         }
         throw new SoapFault( "f:InvalidRequest", Wst, $"Unsupported request type '{requestType}'." );
      }

      /// <summary>
      /// Finds the requester: a user with the right password, or the subject of a token issued here whose
      /// key signed the request. Returns the certificate whose key signed the request, if any.
      /// </summary>
      private (string, X509Certificate2) Authenticate( XmlDocument request, XmlNamespaceManager ns )
      {
         var security = request.SelectSingleNode( "/s:Envelope/s:Header/wsse:Security", ns ) ?? throw FailedAuthentication();
         var binaryToken = security.SelectSingleNode( "wsse:BinarySecurityToken", ns );
         var certificate = binaryToken == null ? null : X509CertificateLoader.LoadCertificate( Convert.FromBase64String( binaryToken.InnerText ) );
         var username = security.SelectSingleNode( "wsse:UsernameToken/wsse:Username", ns )?.InnerText;
         string user = null;
         if ( username != null )
         {
            var password = security.SelectSingleNode( "wsse:UsernameToken/wsse:Password", ns )?.InnerText;
            if ( _users.TryGetValue( username, out var known ) && known == password ) { user = username; }
         }
         else if ( Find( security.SelectSingleNode( "saml2:Assertion", ns ), DateTime.UtcNow ) is Issued token
            && token.Certificate != null && IsSignedBy( request, ns, token.Certificate ) )
         {
            user = token.User;
            certificate ??= token.Certificate;
         }
         if ( user == null ) { throw FailedAuthentication(); }
         return (user, certificate != null && IsSignedBy( request, ns, certificate ) ? certificate : null);
      }

      /// <summary>The user of the SAML token in the request's WS-Security header, if it was issued here and has not expired; else null.</summary>
      internal string UserOf( XmlDocument request, XmlNamespaceManager ns )
      {
         ns.AddNamespace( "wsse", Wsse );
         ns.AddNamespace( "saml2", Saml );
         return Find( request.SelectSingleNode( "/s:Envelope/s:Header/wsse:Security/saml2:Assertion", ns ), DateTime.UtcNow )?.User;
      }

      private Issued Find( XmlNode assertion, DateTime now ) =>
         assertion != null && _issued.TryGetValue( ( (XmlElement)assertion ).GetAttribute( "ID" ), out var issued ) && issued.Expires > now ? issued : null;

      private static bool IsSignedBy( XmlDocument request, XmlNamespaceManager ns, X509Certificate2 certificate )
      {
         if ( !( request.SelectSingleNode( "/s:Envelope/s:Header/wsse:Security/ds:Signature", ns ) is XmlElement signature ) ) { return false; }
         var signedXml = new WsuSignedXml( request );
         signedXml.LoadXml( signature );
         return signedXml.CheckSignature( certificate, true );
      }

      private string Issue( string user, X509Certificate2 certificate, DateTime created, DateTime expires, string delegatable )
      {
         var id = "_" + Guid.NewGuid().ToString();
         _issued[id] = new Issued( user, certificate, expires );
         var method = certificate == null ? "bearer" : "holder-of-key";
         var keyInfo = certificate == null ? "" :
            $"<ds:KeyInfo xmlns:ds=\"{Ds}\"><ds:X509Data><ds:X509Certificate>{Convert.ToBase64String( certificate.RawData )}</ds:X509Certificate></ds:X509Data></ds:KeyInfo>";
         var assertion = $"<saml2:Assertion xmlns:saml2=\"{Saml}\" ID=\"{id}\" IssueInstant=\"{ToText( created )}\" Version=\"2.0\">"
            + $"<saml2:Issuer>{Uri}</saml2:Issuer><saml2:Subject><saml2:NameID Format=\"urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified\">{SecurityElement.Escape( user )}</saml2:NameID>"
            + $"<saml2:SubjectConfirmation Method=\"urn:oasis:names:tc:SAML:2.0:cm:{method}\"><saml2:SubjectConfirmationData NotOnOrAfter=\"{ToText( expires )}\">{keyInfo}</saml2:SubjectConfirmationData></saml2:SubjectConfirmation></saml2:Subject>"
            + $"<saml2:Conditions NotBefore=\"{ToText( created )}\" NotOnOrAfter=\"{ToText( expires )}\"/></saml2:Assertion>";
         return $"<wst:RequestSecurityTokenResponse xmlns:wst=\"{Wst}\" xmlns:wsu=\"{Wsu}\"><wst:TokenType>{Saml}</wst:TokenType>"
            + $"<wst:Lifetime><wsu:Created>{ToText( created )}</wsu:Created><wsu:Expires>{ToText( expires )}</wsu:Expires></wst:Lifetime>"
            + $"<wst:RequestedSecurityToken>{assertion}</wst:RequestedSecurityToken><wst:Renewing Allow=\"{( certificate != null ? "true" : "false" )}\"/>"
            + $"<wst:KeyType>{Wst}/{( certificate == null ? "Bearer" : "PublicKey" )}</wst:KeyType><wst:Delegatable>{delegatable}</wst:Delegatable></wst:RequestSecurityTokenResponse>";
      }

      private static SoapFault FailedAuthentication() =>
         new SoapFault( "f:FailedAuthentication", Wsse, "The security token could not be authenticated or authorized." );

      private static DateTime ToDate( XmlNode node ) => XmlConvert.ToDateTime( node.InnerText, XmlDateTimeSerializationMode.Utc );

      private static string ToText( DateTime date ) => XmlConvert.ToString( date, XmlDateTimeSerializationMode.Utc );

      /// <summary>Signed XML that finds the signed element by its wsu:Id.</summary>
      private class WsuSignedXml : SignedXml
      {
         public WsuSignedXml( XmlDocument document ) : base( document ) { }

         public override XmlElement GetIdElement( XmlDocument document, string idValue ) =>
            base.GetIdElement( document, idValue ) ??
            (XmlElement)document.SelectSingleNode( $"//*[@*[local-name()='Id' and namespace-uri()='{Wsu}']='{idValue}']" );
      }
   }
}
