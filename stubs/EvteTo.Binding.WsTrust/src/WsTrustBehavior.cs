// Stand-in for the maker's WS-Trust endpoint behavior: writes the WS-Security header (timestamp, username token,
// X.509 token, holder-of-key assertion and a signature of the timestamp) of the call's WsSecurityContext.
using System;
using System.Net;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using EvteTo.Binding.WsTrust.SecurityContext;

namespace EvteTo.Binding.WsTrust
{
   public class WsTrustBehavior : IEndpointBehavior, IClientMessageInspector
   {
      public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
      public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
      private const string TokenProfile = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-";

      public void AddBindingParameters( ServiceEndpoint endpoint, BindingParameterCollection bindingParameters ) { }
      public void ApplyClientBehavior( ServiceEndpoint endpoint, ClientRuntime clientRuntime ) => clientRuntime.ClientMessageInspectors.Add( this );
      public void ApplyDispatchBehavior( ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher ) { }
      public void Validate( ServiceEndpoint endpoint ) { }
      public void AfterReceiveReply( ref Message reply, object correlationState ) { }

      public object BeforeSendRequest( ref Message request, IClientChannel channel )
      {
         if ( !request.Properties.TryGetValue( WsSecurityContext.PropertyName, out var value ) ) { return null; }
         var properties = ( (WsSecurityContext)value ).Properties;
         var credentials = properties.Credentials;

         var doc = new XmlDocument();
         var security = Add( doc, "wsse", "Security", Wsse );
         var timestamp = Add( security, "wsu", "Timestamp", Wsu );
         timestamp.SetAttribute( "Id", Wsu, "_timestamp" );
         var now = DateTime.UtcNow;
         Add( timestamp, "wsu", "Created", Wsu ).InnerText = XmlConvert.ToString( now, XmlDateTimeSerializationMode.Utc );
         Add( timestamp, "wsu", "Expires", Wsu ).InnerText = XmlConvert.ToString( now.AddMinutes( 10 ), XmlDateTimeSerializationMode.Utc );
         if ( credentials.User != null )
         {
            var usernameToken = Add( security, "wsse", "UsernameToken", Wsse );
            Add( usernameToken, "wsse", "Username", Wsse ).InnerText = credentials.User;
            var password = Add( usernameToken, "wsse", "Password", Wsse );
            password.SetAttribute( "Type", TokenProfile + "username-token-profile-1.0#PasswordText" );
            password.InnerText = new NetworkCredential( string.Empty, credentials.Password ).Password;
         }
         if ( credentials.ClientCertificate != null )
         {
            var token = Add( security, "wsse", "BinarySecurityToken", Wsse );
            token.SetAttribute( "ValueType", TokenProfile + "x509-token-profile-1.0#X509v3" );
            token.SetAttribute( "EncodingType", TokenProfile + "soap-message-security-1.0#Base64Binary" );
            token.InnerText = Convert.ToBase64String( credentials.ClientCertificate.RawData );
         }
         if ( credentials.HolderOfKeyToken != null )
         {
            security.AppendChild( doc.ImportNode( credentials.HolderOfKeyToken, true ) );
         }
         if ( properties.SigningKey != null )
         {
            var signedXml = new WsuSignedXml( doc ) { SigningKey = properties.SigningKey };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            var reference = new Reference( "#_timestamp" );
            reference.AddTransform( new XmlDsigExcC14NTransform() );
            signedXml.AddReference( reference );
            signedXml.ComputeSignature();
            security.AppendChild( doc.ImportNode( signedXml.GetXml(), true ) );
         }
         request.Headers.Add( new ElementHeader( security ) );
         return null;
      }

      private static XmlElement Add( XmlNode parent, string prefix, string name, string ns ) =>
         (XmlElement)parent.AppendChild( ( parent.OwnerDocument ?? (XmlDocument)parent ).CreateElement( prefix, name, ns ) );

      /// <summary>Signed XML that finds the signed element by its wsu:Id.</summary>
      public class WsuSignedXml : SignedXml
      {
         public WsuSignedXml( XmlDocument document ) : base( document ) { }

         public override XmlElement GetIdElement( XmlDocument document, string idValue ) =>
            base.GetIdElement( document, idValue ) ??
            (XmlElement)document.SelectSingleNode( $"//*[@*[local-name()='Id' and namespace-uri()='{Wsu}']='{idValue}']" );
      }

      private class ElementHeader : MessageHeader
      {
         private readonly XmlElement _element;
         public ElementHeader( XmlElement element ) { _element = element; }
         public override string Name => _element.LocalName;
         public override string Namespace => _element.NamespaceURI;

         protected override void OnWriteHeaderContents( XmlDictionaryWriter writer, MessageVersion messageVersion )
         {
            foreach ( XmlNode child in _element.ChildNodes ) { child.WriteTo( writer ); }
         }
      }
   }
}
