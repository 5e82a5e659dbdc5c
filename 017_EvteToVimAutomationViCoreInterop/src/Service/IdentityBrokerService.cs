/*
 * Declares management of OAuth2 clients: lookup by ids or names, creation, update, removal and
 * secret rotation in two steps. Secrets are passed as SecureString. Time-to-live settings are
 * nullable integers in minutes, so each one can be left null. The bulk operations take an array of
 * client ids and a callback that takes two strings and returns a bool.
 */
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.IdentityBroker;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public delegate void EventDataAvailableCallback(object obj);

   public interface IdentityBrokerService
   {
      /// <summary>
      /// Takes a list of client ids, while the overload below takes names.
      /// </summary>
      IEnumerable<OAuth2ClientInterop> GetOauth2ClientByIds(IList<string> oauthClientIds);

      IEnumerable<OAuth2ClientInterop> GetOauth2Clients(IList<string> oauthClientName);

      OAuth2ClientInterop NewOAuth2Client(string clientId, string name, SecureString secret, string[] scope,
                                     int? accessTokenTimeToLiveMinutes, int? refreshTokenTimeToLiveMinutes,
                                     int? refreshTokenIdleTimeToLiveMinutes, string[] grantTypes,
                                     string[] redirectUris, string[] postLogoutRedirectUris, string[] ruleSetNames,
                                     bool? pkceEnforced, bool? publicClient, int? secretTimeToLiveMinutes);

      /// <summary>
      /// Returns nothing, while the update and rotation calls return the affected clients.
      /// </summary>
      void RemoveOAuth2Client(string[] clientIds, System.Func<string, string, bool> shouldProcessCallback);

      IEnumerable<OAuth2ClientInterop> SetOAuth2Client(string[] clientIds, System.Func<string, string, bool> shouldProcessCallback,
                                                  string name, SecureString secret, string[] scope, int? accessTokenTimeToLiveMinutes,
                                                  int? refreshTokenTimeToLiveMinutes, int? refreshTokenIdleTimeToLiveMinutes, string[] grantTypes,
                                                  string[] redirectUris, string[] postLogoutRedirectUris, string[] ruleSetNames,
                                                  bool? pkceEnforced, bool? publicClient, int? secretTimeToLiveInMinutes);

      /// <summary>
      /// Rotation is split into a start call and a complete call. Start takes the secondary secret
      /// and an optional auto-retire duration, in minutes, for the primary secret.
      /// </summary>
      IEnumerable<OAuth2ClientInterop> StartOAuth2ClientSecretRotation(string[] clientIds, int? primarySecretAutoRetireDurationInMinutes,
                                                      SecureString secondarySecret, System.Func<string, string, bool> shouldProcessCallback);

      /// <summary>
      /// Completing takes only the client ids and the callback, with no secret.
      /// </summary>
      IEnumerable<OAuth2ClientInterop> CompleteOAuth2ClientSecretRotation(string[] clientIds,
                                                     System.Func<string, string, bool> shouldProcessCallback);
   }
}
