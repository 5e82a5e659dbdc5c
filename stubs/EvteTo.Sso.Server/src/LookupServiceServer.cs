// Stand-in for the SSO lookup service: answers the service registration calls (RetrieveServiceContent, List, Get,
// GetSiteId, Delete) from the registrations of the seed file, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Xml;

namespace EvteTo.Sso.Server
{
   public class LookupServiceServer : SoapServer<LookupServiceServer>
   {
      private const string Ls = "urn:lookup";

      private readonly List<XmlElement> _services = new List<XmlElement>();

      /// <summary>
      /// Starts the lookup service stand-in on 127.0.0.1 (port 0 picks a free one) and returns its address. The
      /// "{sts}" endpoint URLs of the seed point at stsUri, by default the running STS stand-in.
      /// </summary>
      public static Uri Start( int port = 0, string seedFile = null, Uri stsUri = null )
      {
         var server = new LookupServiceServer();
         var sts = ( stsUri ?? StsServer.Current?.Uri )?.ToString() ?? "";
         foreach ( XmlElement service in LoadSeed( seedFile ).SelectNodes( "/sso/service" ) )
         {
            foreach ( XmlElement endpoint in service.SelectNodes( "endpoint" ) )
            {
               endpoint.SetAttribute( "url", endpoint.GetAttribute( "url" ).Replace( "{sts}", sts ) );
            }
            server._services.Add( service );
         }
         return Start( server, port, "/lookupservice/sdk" );
      }

      protected override string Answer( XmlDocument request, XmlNamespaceManager ns )
      {
         var call = (XmlElement)request.SelectSingleNode( "/s:Envelope/s:Body/*", ns );
         var target = call["_this", Ls]?.InnerText;
         var id = call["serviceId", Ls]?.InnerText;
         string Returns( string value ) => $"<{call.LocalName}Response xmlns=\"{Ls}\">{value}</{call.LocalName}Response>";

         if ( call.LocalName == "RetrieveServiceContent" && target == "ServiceInstance" )
         {
            return Returns( "<returnval><serviceRegistration type=\"LookupServiceRegistration\">ServiceRegistration</serviceRegistration></returnval>" );
         }
         if ( target != "ServiceRegistration" )
         {
            throw RuntimeFault( "ManagedObjectNotFound", $"The object '{target}' has already been deleted or has not been completely created." );
         }
         lock ( _services )
         {
            switch ( call.LocalName )
            {
               case "List":
                  return Returns( string.Concat( _services.Where( service => Matches( service, call["filterCriteria", Ls] ) ).Select( Info ) ) );
               case "Get":
                  return Returns( Info( Find( id ) ) );
               case "GetSiteId":
                  return Returns( $"<returnval>{SecurityElement.Escape( _services.FirstOrDefault()?.GetAttribute( "siteId" ) ?? "default-site" )}</returnval>" );
               case "Delete":
                  // Delete here needs no signed-in caller. The lookup service itself accepts a
                  // delete only when the request carries an SSO token.
                  _services.Remove( Find( id ) );
                  return Returns( "" );
            }
         }
         throw RuntimeFault( "MethodNotFound", $"The method '{call.LocalName}' is not supported." );
      }

      private XmlElement Find( string id ) =>
         _services.FirstOrDefault( service => service.GetAttribute( "id" ) == id ) ?? throw new SoapFault( "s:Server", null, $"Entry with name '{id}' not found." );

      /// <summary>A service matches when each part the filter gives equals the service's, an endpoint's for the endpoint type.</summary>
      private static bool Matches( XmlElement service, XmlElement filter )
      {
         bool Is( XmlElement parent, string name, string actual ) => string.IsNullOrEmpty( parent?[name, Ls]?.InnerText ) || parent[name, Ls].InnerText == actual;
         var serviceType = filter?["serviceType", Ls];
         var endpointType = filter?["endpointType", Ls];
         return Is( serviceType, "product", service.GetAttribute( "product" ) ) && Is( serviceType, "type", service.GetAttribute( "type" ) )
            && Is( filter, "nodeId", service.GetAttribute( "nodeId" ) )
            && ( endpointType == null || service.SelectNodes( "endpoint" ).Cast<XmlElement>().Any( endpoint =>
               Is( endpointType, "protocol", endpoint.GetAttribute( "protocol" ) ) && Is( endpointType, "type", endpoint.GetAttribute( "type" ) ) ) );
      }

      private static string Info( XmlElement service )
      {
         string Text( string value ) => SecurityElement.Escape( value );
         var endpoints = service.SelectNodes( "endpoint" ).Cast<XmlElement>().Select( endpoint =>
            $"<serviceEndpoints><url>{Text( endpoint.GetAttribute( "url" ) )}</url><endpointType><protocol>{Text( endpoint.GetAttribute( "protocol" ) )}</protocol>"
            + $"<type>{Text( endpoint.GetAttribute( "type" ) )}</type></endpointType></serviceEndpoints>" );
         var attributes = service.SelectNodes( "attribute" ).Cast<XmlElement>().Select( attribute =>
            $"<serviceAttributes><key>{Text( attribute.GetAttribute( "key" ) )}</key><value>{Text( attribute.GetAttribute( "value" ) )}</value></serviceAttributes>" );
         return $"<returnval><serviceId>{Text( service.GetAttribute( "id" ) )}</serviceId><serviceType><product>{Text( service.GetAttribute( "product" ) )}</product>"
            + $"<type>{Text( service.GetAttribute( "type" ) )}</type></serviceType><nodeId>{Text( service.GetAttribute( "nodeId" ) )}</nodeId>"
            + string.Concat( endpoints ) + string.Concat( attributes ) + $"<siteId>{Text( service.GetAttribute( "siteId" ) )}</siteId></returnval>";
      }

      private static SoapFault RuntimeFault( string type, string message ) =>
         new SoapFault( "s:Server", null, message,
            $"<detail><RuntimeFaultFault xmlns=\"{Ls}\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"{type}\"/></detail>" );
   }
}
