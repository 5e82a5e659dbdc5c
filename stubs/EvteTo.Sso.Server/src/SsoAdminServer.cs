// Stand-in for the SSO admin server: signs in (Login) with a SAML token of the STS stand-in in the WS-Security header
// (the key of a holder-of-key token is not checked) and keeps the session in a cookie; then finds the person users and
// groups of its one domain (seed file) by a search string (FindPersonUsers, FindGroups) and a person user by id
// (FindPersonUser). Any managed object reference is taken.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security;
using System.Xml;

namespace EvteTo.Sso.Server
{
   public class SsoAdminServer : SoapServer<SsoAdminServer>
   {
      private const string Sso = "urn:sso";

      private readonly ConcurrentDictionary<string, string> _sessions = new ConcurrentDictionary<string, string>();
      private XmlElement _domain;

      /// <summary>Starts the SSO admin stand-in on 127.0.0.1 (port 0 picks a free one) and returns its address.</summary>
      public static Uri Start( int port = 0, string seedFile = null ) =>
         Start( new SsoAdminServer { _domain = (XmlElement)LoadSeed( seedFile ).SelectSingleNode( "/sso/domain" ) }, port, "/sso-adminserver/sdk" );

      protected override string Answer( XmlDocument request, XmlNamespaceManager ns, ref string cookie )
      {
         var call = (XmlElement)request.SelectSingleNode( "/s:Envelope/s:Body/*", ns );
         string Returns( string value ) => $"<{call.LocalName}Response xmlns=\"{Sso}\">{value}</{call.LocalName}Response>";
         if ( call.LocalName == "Login" )
         {
            var user = StsServer.Current?.UserOf( request, ns ) ?? throw new SoapFault( "s:Client", null, "The SAML token was not issued by the STS or has expired." );
            cookie = "sso_session=" + Guid.NewGuid();
            _sessions[cookie] = user;
            return Returns( "" );
         }
         if ( cookie == null || !_sessions.ContainsKey( cookie ) )
         {
            throw new SoapFault( "s:Client", null, "The session is not authenticated: call Login first." );
         }
         var search = call["criteria", Sso]?["searchString", Sso]?.InnerText ?? "";
         var domain = call["criteria", Sso]?["domain", Sso]?.InnerText;
         var limit = int.Parse( call["limit", Sso]?.InnerText ?? "0" );
         switch ( call.LocalName )
         {
            case "FindPersonUsers":
               return Returns( Find( "person", search, domain, limit ) );
            case "FindGroups":
               return Returns( Find( "group", search, domain, limit ) );
            case "FindPersonUser":
               var id = call["userId", Sso];
               var person = Principals( "person", id?["domain", Sso]?.InnerText )
                  .FirstOrDefault( principal => string.Equals( principal.GetAttribute( "name" ), id?["name", Sso]?.InnerText, StringComparison.OrdinalIgnoreCase ) );
               return Returns( person == null ? "" : Principal( person ) );
         }
         throw new SoapFault( "s:Client", null, $"The method '{call.LocalName}' is not supported." );
      }

      /// <summary>The principals of the kind (person or group) whose name, first or last name holds the search string, at most limit.</summary>
      private string Find( string kind, string search, string domain, int limit ) =>
         string.Concat( Principals( kind, domain ).Where( principal => new[] { "name", "firstName", "lastName" }
            .Any( name => principal.GetAttribute( name ).Contains( search, StringComparison.OrdinalIgnoreCase ) ) ).Take( limit ).Select( Principal ) );

      /// <summary>The principals of the kind, when the domain is this stand-in's (or not given).</summary>
      private XmlElement[] Principals( string kind, string domain ) =>
         string.IsNullOrEmpty( domain ) || string.Equals( domain, _domain.GetAttribute( "name" ), StringComparison.OrdinalIgnoreCase )
            ? _domain.SelectNodes( kind ).Cast<XmlElement>().ToArray() : new XmlElement[0];

      /// <summary>A principal as its id and its details, one element for each other attribute of the seed.</summary>
      private string Principal( XmlElement principal ) =>
         $"<returnval><id><name>{SecurityElement.Escape( principal.GetAttribute( "name" ) )}</name><domain>{SecurityElement.Escape( _domain.GetAttribute( "name" ) )}</domain></id><details>"
         + string.Concat( principal.Attributes.Cast<XmlAttribute>().Where( attribute => attribute.Name != "name" )
            .Select( attribute => $"<{attribute.Name}>{SecurityElement.Escape( attribute.Value )}</{attribute.Name}>" ) ) + "</details></returnval>";
   }
}
