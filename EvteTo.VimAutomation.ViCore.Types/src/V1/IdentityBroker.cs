/*
 * OAuth2Client exposes a client's settings through read-only values. Every numeric, boolean and
 * date value is nullable, so an implementation may leave it absent and readers must check HasValue
 * first.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.IdentityBroker
{
   public interface OAuth2Client : VIObject
   {
      string Secret { get; }

      string[] Scope { get; }

      int? AccessTokenTimeToLiveMinutes { get; }

      int? RefreshTokenTimeToLiveMinutes { get; }

      int? RefreshTokenIdleTimeToLiveMinutes { get; }

      bool? SecretRotationInProgress { get; }

      string[] GrantTypes { get; }

      string[] RedirectUris { get; }

      string[] PostLogoutRedirectUris { get; }

      string[] RuleSetNames { get; }

      bool? PkceEnforced { get; }

      bool? PublicClient { get; }

      int? SecretTimeToLiveInMinutes { get; }

      DateTime? PrimarySecretAutoRetiresAt { get; }

      DateTime? LastSecretRotatedAt { get; }
   }
}
