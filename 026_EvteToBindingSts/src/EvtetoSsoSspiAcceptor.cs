/*
 * Plays the server side of an SSPI negotiation by relaying each client token to the STS through
 * Issue calls. Each AcceptSecurityContext call base64-encodes the client token into the request's
 * BinaryExchange, sends it with the current context string, then adopts the context the STS
 * returns and decodes any server token for the next round. The exchange ends when a response
 * carries a requested token. That response is kept for RetrieveSecurityContext, which returns null
 * before then.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using EvteTo.Binding.WsTrust;
using EvteTo.Binding.Sts.StsService;
using EvteTo.Util.Sspi;

namespace EvteTo.Binding.Sts
{
   internal class EvtetoSsoSspiAcceptor : SspiAcceptor<RequestSecurityTokenResponseType>
   {
      public const string BINARY_EXCHANGE_ENCODING_TYPE
            = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";
      public const string BINARY_EXCHANGE_VALUE_TYPE = "http://schemas.xmlsoap.org/ws/2005/02/trust/spnego";

      private readonly RequestSecurityTokenType _securityTokenRequest;
      private readonly STSService_PortTypeClient _service;
      private RequestSecurityTokenResponseType _finalResponse;

      /// <summary>
      /// Starts out unique per acceptor. After the first round it holds whatever context the STS
      /// sent back, so later rounds continue the same negotiation.
      /// </summary>
      private string _context = "http://example.com/" + Guid.NewGuid().ToString();

      public EvtetoSsoSspiAcceptor( RequestSecurityTokenType securityTokenRequest,
         STSService_PortTypeClient service )
      {
         _securityTokenRequest = securityTokenRequest;
         _service = service;
      }

      public void AcceptSecurityContext( byte[] clientToken, out byte[] serverToken, out bool isDone )
      {
         if ( clientToken == null )
         {
            throw new ArgumentNullException( "clientToken" );
         }

         var clientRawToken = Convert.ToBase64String( clientToken );

         // Overwrites fields on the request object passed to the constructor, so the caller's
         // object changes on every round.
         _securityTokenRequest.BinaryExchange = new BinaryExchangeType
         {
            EncodingType = BINARY_EXCHANGE_ENCODING_TYPE,
            Value = clientRawToken,
            ValueType = BINARY_EXCHANGE_VALUE_TYPE
         };

         _securityTokenRequest.Context = _context;

         var stsResponse = _service.Issue( _securityTokenRequest );

         var rstResponse = stsResponse.RequestSecurityTokenResponse;

         _context = rstResponse.Context;

         serverToken = rstResponse.BinaryExchange != null ? Convert.FromBase64String( rstResponse.BinaryExchange.Value ) : null;

         if ( rstResponse.RequestedSecurityToken != null )
         {
             _finalResponse = rstResponse;
             isDone = true;
         }
         else
         {
             isDone = false;
         }
      }

      public RequestSecurityTokenResponseType RetrieveSecurityContext()
      {
         return _finalResponse;
      }
   }
}
