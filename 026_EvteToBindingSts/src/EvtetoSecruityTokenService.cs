using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Xml;
using System.Text;
using EvteTo.Binding.Sts.StsService;
using EvteTo.Binding.WsTrust;
using EvteTo.Binding.WsTrust.SecurityContext;
using EvteTo.Util.Sspi;
using System.Security;

namespace EvteTo.Binding.Sts
{
   /// <summary>
   /// Endpoint to the SSO identity provider.
   /// </summary>
   public class EvtetoSecruityTokenService : SecurityTokenService
   {
      /// <summary>
      /// Built once in the constructor. Every issue, renew and validate call on this instance
      /// shares this client's channel, binding and certificate settings.
      /// </summary>
      private readonly StsService.STSService_PortTypeClient _stsClient;

      /// <summary>
      /// Certificate checking: if trust is enabled, all server certificates are
      /// trusted and this handler will not be used. If trust is disabled, the handler,
      /// if not null, will receive SSL validation events.
      /// </summary>
      private readonly bool _ignoreCertificateErrors;
      /// <summary>
      /// Used only when _ignoreCertificateErrors is false, because GetServerAuthentication gives
      /// the ignore flag precedence.
      /// </summary>
      private readonly Action<X509Certificate2> _certificateValidationHandler;

      /// <summary>
      /// This and _timeout are read only while the client is built in the constructor, so assigning
      /// them later does not reach the binding.
      /// </summary>
      private bool _useSystemProxy;
      private TimeSpan? _timeout;

      /// <summary>
      /// Creates a new STS client bound to the specified URI. It can use the Windows
      /// proxy settings.
      /// </summary>
      /// <param name="serviceUri">Root URI of the STS service.</param>
      /// <param name="ignoreCertificateErrors">True to trust all server SSL certificates.</param>
      /// <param name="certificateValidationHandler">Optional certificate validation handler.</param>
      /// <param name="useSystemProxy">Whether to use the operating system's default proxy. Set this
      /// to false to disable use of proxies.</param>
      /// <param name="timeout">Timeout for all communications with the server. null for infinite timeout.</param>
      public EvtetoSecruityTokenService( Uri serviceUri, bool ignoreCertificateErrors,
         Action<X509Certificate2> certificateValidationHandler, bool useSystemProxy = true, TimeSpan? timeout = default )
      {
         _ignoreCertificateErrors = ignoreCertificateErrors;
         _certificateValidationHandler = certificateValidationHandler;
         _useSystemProxy = useSystemProxy;
         _timeout = timeout;

         // Must stay after the field assignments, because GetWcfService reads _useSystemProxy,
         // _timeout and both certificate options.
         _stsClient = GetWcfService( serviceUri );
      }

      /// <summary>
      /// Gets the URI of this client's bound service.
      /// </summary>
      public Uri Uri
      {
         get
         {
            // This is the address given at construction, since the client is never rebound.
            return _stsClient.Endpoint.Address.Uri;
         }
      }

      /// <summary>
      /// Obtains a bearer token using locally-known credentials. Obviously, the service must support
      /// password-based authentication.
      /// </summary>
      /// <param name="username">The username to use, without the domain. i.e. "joe", not "DOMAIN\Joe".</param>
      /// <param name="password">The password to use.</param>
      /// <param name="lifetimeSpan">Optional lifetime that should be assigned to the resulting token.</param>
      /// <param name="delegatable">Optional delegate flag that should be assigned
      /// to the resulting token.</param>
      /// <returns>A bearer token that can be used to fetch an HOK token.</returns>
      public SamlSecurityToken IssueBearerTokenByUserCredential( string username, SecureString password,
         TimeSpan? lifetimeSpan = null, bool? delegatable = null )
      {
         if ( username == null ) { throw new ArgumentNullException( "username" ); }
         if ( password == null ) { throw new ArgumentNullException( "password" ); }

         // A null lifetimeSpan leaves Lifetime out of the request. A null delegatable sets
         // DelegatableSpecified to false, so the flag is not serialized and the false placeholder
         // has no effect.
         var securityTokenRequest = new RequestSecurityTokenType(){
            // Issue request.
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Issue,

            // Bearer token type.
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.urnoasisnamestcSAML20assertion,

            // Bearer token.
            KeyTypeSpecified = true,
            KeyType = KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512Bearer,

            Lifetime = GetLifetime( lifetimeSpan ),

            DelegatableSpecified = delegatable.HasValue,
            Delegatable = delegatable ?? false,
         };

         // Only a username and password are supplied. No client certificate or signing key is set,
         // unlike the holder-of-key variants.
         var securityContext = new WsSecurityContext(){
            ClientChannel = _stsClient.InnerChannel,

            Properties =
            {
               Credentials =
               {
                  User = username,
                  Password = password,
               },
            },
         };

         // The call runs inside InvokeOperation rather than directly on the client, so the context
         // configured above applies to it.
         var stsResponse = securityContext.InvokeOperation(() => _stsClient.Issue(securityTokenRequest));

         var bearerToken = stsResponse.RequestSecurityTokenResponse;
         // No signing certificate is passed. If the response omits its key type, the token type
         // falls back to default(TokenType).
         return GetSecurityTokenFromResponse(bearerToken);
      }

      /// <summary>
      /// Obtains a bearer token using a holder-of-key token as its evidence.
      /// </summary>
      /// <param name="rawHokToken">Raw, XML-encoded HOK token issued by the SSOIDP.</param>
      /// <param name="signingCertificate">Certificate matching the private key used when the HOK token was created.</param>
      /// <param name="lifetimeSpan">Optional lifetime that should be assigned to the resulting token.</param>
      /// <param name="delegatable">Optional delegate flag that should be assigned
      /// to the resulting token.</param>
      /// <returns>A bearer token that can be used to fetch an HOK token.</returns>
      public SamlSecurityToken IssueBearerTokenByHolderOfKeyToken(
         XmlElement rawHokToken, X509Certificate2 signingCertificate, TimeSpan? lifetimeSpan = default(TimeSpan?), bool? delegatable = default(bool?) )
      {
         if ( rawHokToken == null ) { throw new ArgumentNullException( "rawHokToken" ); }
         if ( signingCertificate == null ) { throw new ArgumentNullException( "signingCertificate" ); }

         // This check runs locally before any network call, and only the first SubjectConfirmation
         // element is examined.
         AssertTokenIsHolderOfKey( rawHokToken );
         // GetRSAPrivateKey below needs a private key, so a certificate without one is rejected
         // before the request is built.
         if ( !signingCertificate.HasPrivateKey ) { throw new InvalidOperationException( Strings.Auth_AuthenticationProviderFactory_NoPrivateKey ); }

         var securityTokenRequest = new RequestSecurityTokenType(){
            // Issue request.
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Issue,

            // Bearer token type.
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.urnoasisnamestcSAML20assertion,

            // Bearer token.
            KeyTypeSpecified = true,
            KeyType = KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512Bearer,

            Lifetime = GetLifetime( lifetimeSpan ),

            DelegatableSpecified = delegatable.HasValue,
            Delegatable = delegatable ?? false,
         };

         // The HOK token is the credential here. No client certificate is attached; only its RSA
         // private key is supplied as SigningKey.
         var securityContext = new WsSecurityContext(){
            ClientChannel = _stsClient.InnerChannel,

            Properties =
            {
               Credentials =
               {
                  HolderOfKeyToken = rawHokToken,
               },

               SigningKey = signingCertificate.GetRSAPrivateKey(),
            },
         };

         var stsResponse = securityContext.InvokeOperation(() => _stsClient.Issue(securityTokenRequest));

         var bearerToken = stsResponse.RequestSecurityTokenResponse;
         // The certificate is not attached to the result because a bearer token is not bound to a
         // key.
         return GetSecurityTokenFromResponse(bearerToken);
      }

      /// <summary>
      /// Obtains a holder-of-key token using context that has been established by another
      /// security mechanism, such as SSPI.
      /// </summary>
      /// <param name="signingCertificate">The client's signing certificate.</param>
      /// <param name="sspiInitiator">The SSPI authenticator for the desired authentication mechanism.</param>
      /// <param name="lifetimeSpan">The desired HOK token lifetime.</param>
      /// <param name="delegatable">The desired HOK token delegateability.</param>
      /// <returns>An HOK token.</returns>
      public SamlSecurityToken IssueHolderOfKeyTokenBySspi(X509Certificate2 signingCertificate, SspiInitiator sspiInitiator,
         TimeSpan? lifetimeSpan = default, bool? delegatable = default(bool?) )
      {
         if ( signingCertificate == null ) { throw new ArgumentNullException( "signingCertificate" ); }
         if ( sspiInitiator == null ) { throw new ArgumentNullException( "sspiInitiator" ); }

         // A PublicKey key type is requested with an RSA-SHA512 signature, so SigningKey is only
         // non-null for a certificate with an RSA private key.
         var securityTokenRequest = new RequestSecurityTokenType(){
            // Issue request.
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Issue,

            // SAML token type.
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.urnoasisnamestcSAML20assertion,

            // Holder-of-key.
            KeyTypeSpecified = true,
            KeyType = KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512PublicKey,

            Lifetime = GetLifetime( lifetimeSpan ),

            DelegatableSpecified = delegatable.HasValue,
            Delegatable = delegatable ?? false,

            // Signature algorithm.
            SignatureAlgorithmSpecified = true,
            SignatureAlgorithm = SignatureAlgorithmEnum.httpwwww3org200104xmldsigmorersasha512,
         };

         var securityContext = new WsSecurityContext();

         securityContext.ClientChannel = _stsClient.InnerChannel;

         securityContext.Properties.Credentials.ClientCertificate = signingCertificate;

         securityContext.Properties.SigningKey = signingCertificate.GetRSAPrivateKey();

         // The acceptor writes BinaryExchange and Context into securityTokenRequest on every
         // round, so this request object is dedicated to this one negotiation.
         var ssoSSPIAcceptor = new EvtetoSsoSspiAcceptor( securityTokenRequest, _stsClient );

         // Each acceptor round sends one Issue request. The certificate travels with the resulting
         // token so RenewHoKToken can reuse it.
         return GetSecurityTokenFromResponse(
            securityContext.InvokeOperation( () => SspiAuthenticationHelper.EstablishSecurityContext( sspiInitiator, ssoSSPIAcceptor ) ),
            signingCertificate
         );
      }

      /// <summary>
      /// Obtains a holder-of-key token using locally-known credentials. Obviously, the service must support
      /// password-based authentication.
      /// </summary>
      /// <param name="username">The username to use, without the domain. i.e. "joe", not "DOMAIN\Joe".</param>
      /// <param name="password">The password to use.</param>
      /// <param name="signingCertificate">The client's signing certificate.</param>
      /// <param name="lifetimeSpan">Optional lifetime that should be assigned to the resulting token.</param>
      /// <param name="delegatable">Optional delegate flag that should be assigned
      /// to the resulting token.</param>
      /// <returns>An HOK token.</returns>
      public SamlSecurityToken IssueHolderOfKeyTokenByUserCredential(
         string username, SecureString password, X509Certificate2 signingCertificate,
         TimeSpan? lifetimeSpan = null, bool? delegatable = null )
      {
         if ( username == null ) { throw new ArgumentNullException( "username" ); }
         if ( password == null ) { throw new ArgumentNullException( "password" ); }
         if ( signingCertificate == null ) { throw new ArgumentNullException( "signingCertificate" ); }

         var securityTokenRequest = new RequestSecurityTokenType(){
            // Issue request.
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Issue,

            // SAML token type.
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.urnoasisnamestcSAML20assertion,

            // Holder-of-key.
            KeyTypeSpecified = true,
            KeyType = KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512PublicKey,

            Lifetime = GetLifetime( lifetimeSpan ),

            DelegatableSpecified = delegatable.HasValue,
            Delegatable = delegatable ?? false,

            // Signature algorithm.
            SignatureAlgorithmSpecified = true,
            SignatureAlgorithm = SignatureAlgorithmEnum.httpwwww3org200104xmldsigmorersasha512,
         };

         // The password authenticates the user. The certificate and its RSA key are supplied
         // because a PublicKey token is requested.
         var securityContext = new WsSecurityContext(){
            ClientChannel = _stsClient.InnerChannel,

            Properties =
            {
               Credentials =
               {
                  User = username,
                  Password = password,

                  ClientCertificate = signingCertificate,
               },

               SigningKey = signingCertificate.GetRSAPrivateKey(),
            },
         };

         var stsResponse = securityContext.InvokeOperation( () => _stsClient.Issue( securityTokenRequest ) );

         var hokToken = stsResponse.RequestSecurityTokenResponse;
         // The certificate is stored in the token so RenewHoKToken can later reuse it.
         return GetSecurityTokenFromResponse( hokToken, signingCertificate );
      }

      /// <summary>
      /// This method is for in-session renewal of HOK tokens.
      /// </summary>
      public SamlSecurityToken RenewHoKToken( SamlSecurityToken hokToken, TimeSpan? lifetimeSpan = null )
      {
         // Works only for tokens that carry SigningKeyPair. A token issued without a certificate
         // fails the signingCertificate null check in RenewHolderOfKeyToken.
         return RenewHolderOfKeyToken( hokToken.RawToken, hokToken.SigningKeyPair, lifetimeSpan );
      }

      /// <summary>
      /// This method is for long-term renewal of HOK tokens, in which the holder must prove its ability
      /// to sign messages with the private key matching the public key that is embedded in its token.
      /// </summary>
      /// <param name="rawHokToken">Raw, XML-encoded HOK token issued by the SSOIDP.</param>
      /// <param name="signingCertificate">Certificate matching the private key used when the HOK token was created.</param>
      /// <param name="lifetimeSpan">Optional lifetime that should be assigned to the resulting token.</param>
      public SamlSecurityToken RenewHolderOfKeyToken( XmlElement rawHokToken, X509Certificate2 signingCertificate,
         TimeSpan? lifetimeSpan = null )
      {
         if ( rawHokToken == null ) { throw new ArgumentNullException( "rawHokToken" ); }
         if ( signingCertificate == null ) { throw new ArgumentNullException( "signingCertificate" ); }

         AssertTokenIsHolderOfKey( rawHokToken );
         if ( !signingCertificate.HasPrivateKey ) { throw new InvalidOperationException( Strings.Auth_AuthenticationProviderFactory_NoPrivateKey ); }

         // No KeyType or Delegatable is sent on renewal; only the target token and an optional new
         // lifetime are sent.
         var securityTokenRequest = new RequestSecurityTokenType(){
            // Renew existing token.
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Renew,

            // SAML token type.
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.urnoasisnamestcSAML20assertion,

            // The outgoing token itself.
            RenewTarget = rawHokToken,

            // New lifetime.
            Lifetime = GetLifetime( lifetimeSpan ),
         };

         var securityContext = new WsSecurityContext(){
            ClientChannel = _stsClient.InnerChannel,

            Properties =
            {
               Credentials =
               {
                  ClientCertificate = signingCertificate,
               },

               SigningKey = signingCertificate.GetRSAPrivateKey(),
            },
         };

         var stsResponse = securityContext.InvokeOperation( () => _stsClient.Renew( securityTokenRequest ) );

         // HolderOfKey is the assumed type for when the renew response omits KeyType. Delegatable
         // stays null unless the response states it.
         return GetSecurityTokenFromResponse( stsResponse, signingCertificate, TokenType.HolderOfKey );
      }

      /// <summary>
      /// Validates a bearer token using its raw XML form.
      /// </summary>
      /// <param name="rawBearerToken">The raw XML form of a bearer token previously issued by STS.</param>
      /// <returns>True if the token is valid, false if not.</returns>
      public bool ValidateBearerToken( XmlElement rawBearerToken )
      {
         if ( rawBearerToken == null ) { throw new ArgumentNullException( "rawBearerToken" ); }
         // Only bearer tokens pass. A HOK token throws ArgumentException before the service is
         // contacted.
         AssertTokenIsBearer( rawBearerToken );

         var securityTokenRequest = new RequestSecurityTokenType(){
            RequestType = RequestTypeEnum.httpdocsoasisopenorgwssxwstrust200512Validate,
            TokenTypeSpecified = true,
            TokenType = TokenTypeEnum.httpdocsoasisopenorgwssxwstrust200512RSTRStatus,
            ValidateTarget = rawBearerToken
         };

         // No credentials or signing key are configured for validation.
         var securityContext = new WsSecurityContext(){
            ClientChannel = _stsClient.InnerChannel,
         };

         var stsResponse = securityContext.InvokeOperation( () => _stsClient.Validate( securityTokenRequest ) );

         // A status other than valid returns false rather than throwing.
         var session = stsResponse.Status;
         return session.Code == StatusCodeEnum.httpdocsoasisopenorgwssxwstrust200512statusvalid;
      }

      public static void AssertTokenIsHolderOfKey( XmlElement xmlToken )
      {
         AssertTokenType( xmlToken, HOK_TOKEN_TYPE );
      }

      public static void AssertTokenIsBearer( XmlElement xmlToken )
      {
         AssertTokenType( xmlToken, BEARER_TOKEN_TYPE );
      }

      #region Private
      private const string HOK_TOKEN_TYPE = "urn:oasis:names:tc:SAML:2.0:cm:holder-of-key";
      private const string BEARER_TOKEN_TYPE = "urn:oasis:names:tc:SAML:2.0:cm:bearer";
      /// <summary>
      /// GetElementsByTagName matches the qualified name, so the token must use the saml2 prefix.
      /// The same element under another prefix is not found.
      /// </summary>
      private const string SUBJECT_CONFIRMATION_ELEMENT_NAME = "saml2:SubjectConfirmation";

      private static MessageEncodingBindingElement GetWcfEncoding()
      {
         // The STS endpoint must accept SOAP 1.1 with UTF-8 text, or messages will not match.
         return new TextMessageEncodingBindingElement( MessageVersion.Soap11, Encoding.UTF8 );
      }

      private static HttpsTransportBindingElement GetWcfTransport( bool useSystemProxy )
      {
         var transport = new HttpsTransportBindingElement();
         // No TLS client certificate is requested. The HOK methods hand the client certificate to
         // the security context instead.
         transport.RequireClientCertificate = false;
         transport.UseDefaultWebProxy = useSystemProxy;
         // 1024 * 1024 * 1024 = 1,073,741,824 bytes.
         transport.MaxReceivedMessageSize = 1024 * 1024 * 1024; // 1 GB

         return transport;
      }

      /// <summary>
      /// Obtains a custom binding based on binding elements that will invoke STS services.
      /// </summary>
      /// <param name="useSystemProxy">Whether to use the operating system's proxy settings.</param>
      /// <param name="timeout">Timeout for all communications with the server. null for infinite timeout.</param>
      /// <returns>A transport binding that can be used to call STS services.</returns>
      private static CustomBinding GetWcfBinding( bool useSystemProxy, TimeSpan? timeout )
      {
         var bindingElements = new BindingElement[] { GetWcfEncoding(), GetWcfTransport( useSystemProxy ) };

         var binding = new CustomBinding( bindingElements );

         // A null timeout leaves all four timeouts at the binding's defaults rather than changing
         // them.
         if( timeout.HasValue )
         {
            binding.OpenTimeout = timeout.Value;
            binding.CloseTimeout = timeout.Value;
            binding.ReceiveTimeout = timeout.Value;
            binding.SendTimeout = timeout.Value;
         }

         return binding;
      }

      /// <summary>
      /// Obtains a service client instance, initialized for the specified endpoint.
      /// </summary>
      /// <param name="serviceUri">Root of the service to be bound.</param>
      /// <returns>A healthy, usable WCF service channel.</returns>
      private STSService_PortTypeClient GetWcfService( Uri serviceUri )
      {
         var address = new EndpointAddress( serviceUri, Array.Empty<AddressHeader>() );

         var binding = GetWcfBinding( _useSystemProxy, _timeout );

         var service = new STSService_PortTypeClient( binding, address );

         // Added before any channel is opened, because endpoint behaviors added after the factory
         // opens are not applied.
         service.ChannelFactory.Endpoint.EndpointBehaviors.Add( new WsTrustBehavior() );

         var serverAuthentication = GetServerAuthentication();
         // Null keeps WCF's default certificate validation. Only the two options in
         // GetServerAuthentication replace it.
         if ( serverAuthentication != null )
         {
            service.ChannelFactory.Credentials.ServiceCertificate.SslCertificateAuthentication = serverAuthentication;
         }

         return service;
      }

      /// <summary>
      /// Extracts common information from an STS response and returns the token it describes.
      /// </summary>
      /// <param name="rstResponse">The response from an STS that has issued a token.</param>
      /// <param name="signingCertificate">Certificate matching the private key used when the HOK token was created.</param>
      /// <param name="assumedTokenType">Token subtype to apply if the STS doesn't specify one explicitly.</param>
      /// <param name="assumedDelegatableValue">Token delegatable value to apply if the STS doesn't specify one explicitly.</param>
      private static SamlSecurityToken GetSecurityTokenFromResponse( RequestSecurityTokenResponseType rstResponse,
         X509Certificate2 signingCertificate = null, TokenType? assumedTokenType = null, bool? assumedDelegatableValue = null )
      {
         var xmlToken = rstResponse.RequestedSecurityToken;

         // Created and expiry stay null when the response omits Lifetime or either of its parts.
         DateTime? created = null;
         DateTime? expires = null;
         if ( rstResponse.Lifetime != null )
         {
            if ( rstResponse.Lifetime.Created != null )
            {
               created = rstResponse.Lifetime.Created.DateValue;
            }

            if ( rstResponse.Lifetime.Expires != null )
            {
               expires = rstResponse.Lifetime.Expires.DateValue;
            }
         }

         // If the response has no KeyType and no type is assumed, this falls back to
         // default(TokenType).
         var type = rstResponse.KeyTypeSpecified ? ResponseToKeyType( rstResponse.KeyType ) : assumedTokenType.GetValueOrDefault();

         bool? renewable = null;
         // Renewable is known only when Renewing is present with Allow specified; otherwise it
         // stays null.
         if ( rstResponse.Renewing != null && rstResponse.Renewing.AllowSpecified )
         {
            renewable = rstResponse.Renewing.Allow;
         }

         // Parse the delegatable flag, or use the supplied value.
         bool? delegatable = rstResponse.DelegatableSpecified ? rstResponse.Delegatable : assumedDelegatableValue;

         // A non-valid status throws AuthenticationException here, so no token object is returned.
         AssertTokenIsValid( rstResponse );

         return new SamlSecurityTokenImpl( xmlToken, type, created, expires, renewable, delegatable, signingCertificate );
      }

      private static void AssertTokenIsValid( RequestSecurityTokenResponseType rstResponse )
      {
         if ( rstResponse.Status == null ) // If the status value is absent, it is valid.
         {
            return;
         }

         if ( rstResponse.Status.Code != StatusCodeEnum.httpdocsoasisopenorgwssxwstrust200512statusvalid )
         {
            throw new AuthenticationException( string.Format( Strings.Auth_EvtetoSecruityTokenService_AssertTokenIsValid,
               rstResponse.Status.Reason ) );
         }
      }

      /// <summary>
      /// Converts an item from the WCF-generated STS schema into our own token type enum.
      /// </summary>
      /// <param name="responseKeyType">The response key type.</param>
      /// <returns>The matching enum item.</returns>
      private static TokenType ResponseToKeyType( KeyTypeEnum responseKeyType )
      {
         switch ( responseKeyType )
         {
            case KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512PublicKey:
               {
                  return TokenType.HolderOfKey;
               }
            case KeyTypeEnum.httpdocsoasisopenorgwssxwstrust200512Bearer:
               {
                  return TokenType.Bearer;
               }
         }

         // Any other key type maps to Unknown rather than throwing.
         return TokenType.Unknown;
      }

      /// <summary>
      /// Turns a TimeSpan into a full WCF LifetimeType instance.
      /// </summary>
      /// <param name="lifetimeSpan">The lifetime span required, or null to use the service's default.</param>
      /// <returns>A fully-initialized WCF lifetime.</returns>
      private static LifetimeType GetLifetime( TimeSpan? lifetimeSpan )
      {
         if ( !lifetimeSpan.HasValue )
         {
            return null; // Default value.
         }

         // UtcNow is read once for both ends, so Expires minus Created equals the requested span
         // exactly; for example, 10:00Z with 2 h gives 10:00Z to 12:00Z. A span that passes
         // DateTime.MaxValue throws ArgumentOutOfRangeException.
         var now = DateTime.UtcNow;

         return new LifetimeType{
            Created = new AttributedDateTime() { DateValue = now },
            Expires = new AttributedDateTime() { DateValue = now + lifetimeSpan.Value }
         };
      }

      /// <summary>
      /// Examines an raw XML element representing a SAML token for its type.
      /// </summary>
      /// <param name="xmlToken">The raw XML token.</param>
      /// <param name="expectedType">The expected type of the token.</param>
      private static void AssertTokenType( XmlElement xmlToken, string expectedType )
      {
         // Only the first SubjectConfirmation anywhere under the token is examined; any others are
         // ignored.
         var subjectConfirmation = xmlToken.GetElementsByTagName( SUBJECT_CONFIRMATION_ELEMENT_NAME ).Item( 0 );
         if ( subjectConfirmation == null )
         {
            throw new ArgumentException( Strings.Auth_EvtetoSecruityTokenService_AssertTokenType_NoSubjectConfirmation );
         }

         XmlNode method = null;
         if ( subjectConfirmation.Attributes != null )
         {
            method = subjectConfirmation.Attributes.GetNamedItem( "Method" );
         }
         if ( method == null )
         {
            throw new ArgumentException( Strings.Auth_EvtetoSecruityTokenService_AssertTokenType_NoMethodAttr );
         }

         var value = method.Value;
         // The comparison uses the invariant culture and ignores case.
         if ( !expectedType.Equals( value, StringComparison.InvariantCultureIgnoreCase ) )
         {
            throw new ArgumentException( string.Format(
               Strings.Auth_EvtetoSecruityTokenService_AssertTokenType_BadTokenType,
               value, expectedType ) );
         }
      }

      /// <summary>
      /// Builds the server certificate authentication settings from the certificate checking options.
      /// </summary>
      /// <returns>The settings to apply, or null to keep the default validation.</returns>
      private X509ServiceCertificateAuthentication GetServerAuthentication()
      {
         X509ServiceCertificateAuthentication authentication = null;
         // Ignoring errors takes precedence. When both options are set, the handler is never
         // called.
         if ( _ignoreCertificateErrors )
         {
            authentication = new X509ServiceCertificateAuthentication(){
               CertificateValidationMode = X509CertificateValidationMode.None,
            };
         }
         else if ( _certificateValidationHandler != null )
         {
            // The handler rejects a certificate by throwing; returning normally accepts it.
            authentication = new X509ServiceCertificateAuthentication(){
               CertificateValidationMode = X509CertificateValidationMode.Custom,
               CustomCertificateValidator = new CustomX509CertificateValidator( _certificateValidationHandler ),
            };
         }

         return authentication;
      }

      /// <summary>
      /// Implementation of a trivial validator that simply forwards certificates to a
      /// handler.
      /// </summary>
      private class CustomX509CertificateValidator : X509CertificateValidator
      {
         private readonly Action<X509Certificate2> _validator;

         public CustomX509CertificateValidator( Action<X509Certificate2> validator )
         {
            if ( validator == null )
            {
               throw new ArgumentNullException( "validator" );
            }

            _validator = validator;
         }

         public override void Validate( X509Certificate2 certificate )
         {
            _validator( certificate );
         }
      }
      #endregion
   }
}
