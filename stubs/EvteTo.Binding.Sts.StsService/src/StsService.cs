// Stand-in for the maker's generated WS-Trust 1.3 client of the STS: the Issue, Renew and Validate calls and the
// request and response types with the members the STS binding uses.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.Binding.Sts.StsService
{
   internal static class Ns
   {
      public const string Wst = "http://docs.oasis-open.org/ws-sx/ws-trust/200512";
      public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
   }

   public enum RequestTypeEnum
   {
      [XmlEnum( Ns.Wst + "/Issue" )] httpdocsoasisopenorgwssxwstrust200512Issue,
      [XmlEnum( Ns.Wst + "/Renew" )] httpdocsoasisopenorgwssxwstrust200512Renew,
      [XmlEnum( Ns.Wst + "/Validate" )] httpdocsoasisopenorgwssxwstrust200512Validate,
   }

   public enum TokenTypeEnum
   {
      [XmlEnum( "urn:oasis:names:tc:SAML:2.0:assertion" )] urnoasisnamestcSAML20assertion,
      [XmlEnum( Ns.Wst + "/RSTR/Status" )] httpdocsoasisopenorgwssxwstrust200512RSTRStatus,
   }

   public enum KeyTypeEnum
   {
      [XmlEnum( Ns.Wst + "/PublicKey" )] httpdocsoasisopenorgwssxwstrust200512PublicKey,
      [XmlEnum( Ns.Wst + "/Bearer" )] httpdocsoasisopenorgwssxwstrust200512Bearer,
   }

   public enum SignatureAlgorithmEnum
   {
      [XmlEnum( "http://www.w3.org/2001/04/xmldsig-more#rsa-sha512" )] httpwwww3org200104xmldsigmorersasha512,
   }

   public enum StatusCodeEnum
   {
      [XmlEnum( Ns.Wst + "/status/valid" )] httpdocsoasisopenorgwssxwstrust200512statusvalid,
      [XmlEnum( Ns.Wst + "/status/invalid" )] httpdocsoasisopenorgwssxwstrust200512statusinvalid,
   }

   [XmlType( Namespace = Ns.Wsu )]
   public class AttributedDateTime
   {
      [XmlText] public string Value;

      [XmlIgnore]
      public DateTime DateValue
      {
         get => XmlConvert.ToDateTime( Value, XmlDateTimeSerializationMode.Utc );
         set => Value = XmlConvert.ToString( value, XmlDateTimeSerializationMode.Utc );
      }
   }

   [XmlType( Namespace = Ns.Wst )]
   public class LifetimeType
   {
      [XmlElement( Namespace = Ns.Wsu )] public AttributedDateTime Created;
      [XmlElement( Namespace = Ns.Wsu )] public AttributedDateTime Expires;
   }

   /// <summary>An element that holds one XML element of any kind, such as a SAML assertion.</summary>
   [XmlType( Namespace = Ns.Wst )]
   public class AnyElementType
   {
      [XmlAnyElement] public XmlElement Any;

      internal static AnyElementType Wrap( XmlElement element ) => element == null ? null : new AnyElementType { Any = element };
   }

   [XmlType( Namespace = Ns.Wst )]
   public class BinaryExchangeType
   {
      [XmlAttribute] public string ValueType;
      [XmlAttribute] public string EncodingType;
      [XmlText] public string Value;
   }

   [XmlType( Namespace = Ns.Wst )]
   public class RenewingType
   {
      [XmlAttribute] public bool Allow;
      [XmlIgnore] public bool AllowSpecified;
   }

   [XmlType( Namespace = Ns.Wst )]
   public class StatusType
   {
      public StatusCodeEnum Code;
      public string Reason;
   }

   [XmlType( Namespace = Ns.Wst )]
   public class RequestSecurityTokenType
   {
      [XmlAttribute] public string Context;
      public TokenTypeEnum TokenType;
      [XmlIgnore] public bool TokenTypeSpecified;
      public RequestTypeEnum RequestType;
      public LifetimeType Lifetime;
      [XmlElement( "ValidateTarget" )] public AnyElementType ValidateTargetElement;
      [XmlElement( "RenewTarget" )] public AnyElementType RenewTargetElement;
      public KeyTypeEnum KeyType;
      [XmlIgnore] public bool KeyTypeSpecified;
      public SignatureAlgorithmEnum SignatureAlgorithm;
      [XmlIgnore] public bool SignatureAlgorithmSpecified;
      public bool Delegatable;
      [XmlIgnore] public bool DelegatableSpecified;
      public BinaryExchangeType BinaryExchange;

      [XmlIgnore] public XmlElement ValidateTarget { get => ValidateTargetElement?.Any; set => ValidateTargetElement = AnyElementType.Wrap( value ); }
      [XmlIgnore] public XmlElement RenewTarget { get => RenewTargetElement?.Any; set => RenewTargetElement = AnyElementType.Wrap( value ); }
   }

   [XmlType( Namespace = Ns.Wst )]
   public class RequestSecurityTokenResponseType
   {
      [XmlAttribute] public string Context;
      public TokenTypeEnum TokenType;
      [XmlIgnore] public bool TokenTypeSpecified;
      public LifetimeType Lifetime;
      [XmlElement( "RequestedSecurityToken" )] public AnyElementType RequestedSecurityTokenElement;
      public RenewingType Renewing;
      public KeyTypeEnum KeyType;
      [XmlIgnore] public bool KeyTypeSpecified;
      public bool Delegatable;
      [XmlIgnore] public bool DelegatableSpecified;
      public BinaryExchangeType BinaryExchange;
      public StatusType Status;

      [XmlIgnore] public XmlElement RequestedSecurityToken { get => RequestedSecurityTokenElement?.Any; set => RequestedSecurityTokenElement = AnyElementType.Wrap( value ); }
   }

   [XmlType( Namespace = Ns.Wst )]
   public class RequestSecurityTokenResponseCollectionType
   {
      public RequestSecurityTokenResponseType RequestSecurityTokenResponse;
   }

   [MessageContract( IsWrapped = false )]
   public class RequestSecurityTokenMessage
   {
      [MessageBodyMember( Namespace = Ns.Wst )] public RequestSecurityTokenType RequestSecurityToken;
   }

   [MessageContract( IsWrapped = false )]
   public class RequestSecurityTokenResponseMessage
   {
      [MessageBodyMember( Namespace = Ns.Wst )] public RequestSecurityTokenResponseType RequestSecurityTokenResponse;
   }

   [MessageContract( IsWrapped = false )]
   public class RequestSecurityTokenResponseCollectionMessage
   {
      [MessageBodyMember( Namespace = Ns.Wst )] public RequestSecurityTokenResponseCollectionType RequestSecurityTokenResponseCollection;
   }

   [ServiceContract( Namespace = Ns.Wst )]
   [XmlSerializerFormat]
   public interface STSService_PortType
   {
      [OperationContract( Action = Ns.Wst + "/RST/Issue", ReplyAction = "*" )]
      RequestSecurityTokenResponseCollectionMessage Issue( RequestSecurityTokenMessage request );

      [OperationContract( Action = Ns.Wst + "/RST/Renew", ReplyAction = "*" )]
      RequestSecurityTokenResponseMessage Renew( RequestSecurityTokenMessage request );

      [OperationContract( Action = Ns.Wst + "/RST/Validate", ReplyAction = "*" )]
      RequestSecurityTokenResponseMessage Validate( RequestSecurityTokenMessage request );
   }

   public class STSService_PortTypeClient : ClientBase<STSService_PortType>
   {
      public STSService_PortTypeClient( System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress ) : base( binding, remoteAddress ) { }

      public RequestSecurityTokenResponseCollectionType Issue( RequestSecurityTokenType request ) =>
         Channel.Issue( new RequestSecurityTokenMessage { RequestSecurityToken = request } ).RequestSecurityTokenResponseCollection;

      public RequestSecurityTokenResponseType Renew( RequestSecurityTokenType request ) =>
         Channel.Renew( new RequestSecurityTokenMessage { RequestSecurityToken = request } ).RequestSecurityTokenResponse;

      public RequestSecurityTokenResponseType Validate( RequestSecurityTokenType request ) =>
         Channel.Validate( new RequestSecurityTokenMessage { RequestSecurityToken = request } ).RequestSecurityTokenResponse;
   }
}
