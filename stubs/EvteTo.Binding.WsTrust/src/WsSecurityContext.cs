// Stand-in for the maker's WS-Trust security context: the credentials and signing key that one STS call
// carries in its WS-Security header.
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;

namespace EvteTo.Binding.WsTrust.SecurityContext
{
   public class WsSecurityCredentials
   {
      public string User { get; set; }
      public SecureString Password { get; set; }
      public X509Certificate2 ClientCertificate { get; set; }
      public XmlElement HolderOfKeyToken { get; set; }
   }

   public class WsSecurityProperties
   {
      public WsSecurityCredentials Credentials { get; } = new WsSecurityCredentials();
      public RSA SigningKey { get; set; }
   }

   public class WsSecurityContext
   {
      /// <summary>Name of the outgoing message property that hands the context to the WsTrustBehavior.</summary>
      public const string PropertyName = "EvteTo.Binding.WsTrust.SecurityContext";

      public IClientChannel ClientChannel { get; set; }
      public WsSecurityProperties Properties { get; } = new WsSecurityProperties();

      public T InvokeOperation<T>( Func<T> operation )
      {
         using ( new OperationContextScope( ClientChannel ) )
         {
            OperationContext.Current.OutgoingMessageProperties[PropertyName] = this;
            return operation();
         }
      }
   }
}
