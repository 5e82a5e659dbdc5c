/*
 * Presents a string as an OAuth2Client: the constructor gives the string to StringWrapperImpl, and
 * the class adds no fields of its own. Every property getter throws NotImplementedException,
 * including the nullable ones. As a result, no value can be read through the interface from a
 * wrapped string, not even null.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.IdentityBroker;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperOAuth2Client : StringWrapperImpl, OAuth2Client
   {
      public StringWrapperOAuth2Client(string str) : base(str)
      {
      }

      /// <summary>
      /// Secret throws like the other members, so the wrapper never yields any secret value.
      /// </summary>
      public string Secret
      {
         get { throw new NotImplementedException(); }
      }
      public string[] Scope
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// The nullable time-to-live and flag properties throw rather than returning null, so a
      /// caller cannot take null to mean "not set" on a wrapped client.
      /// </summary>
      public int? AccessTokenTimeToLiveMinutes
      {
         get { throw new NotImplementedException(); }
      }
      public int? RefreshTokenTimeToLiveMinutes
      {
         get { throw new NotImplementedException(); }
      }
      public int? RefreshTokenIdleTimeToLiveMinutes
      {
         get { throw new NotImplementedException(); }
      }
      public bool? SecretRotationInProgress
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Array-valued properties such as GrantTypes, RedirectUris and RuleSetNames throw on read
      /// instead of yielding an empty array.
      /// </summary>
      public string[] GrantTypes
      {
         get { throw new NotImplementedException(); }
      }
      public string[] RedirectUris
      {
         get { throw new NotImplementedException(); }
      }
      public string[] PostLogoutRedirectUris
      {
         get { throw new NotImplementedException(); }
      }
      public string[] RuleSetNames
      {
         get { throw new NotImplementedException(); }
      }
      public bool? PkceEnforced
      {
         get { throw new NotImplementedException(); }
      }
      public bool? PublicClient
      {
         get { throw new NotImplementedException(); }
      }
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      public string Name
      {
         get { throw new NotImplementedException(); }
      }
      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Time to live in minutes of the client secret
      /// </summary>
      public int? SecretTimeToLiveInMinutes
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Date and time when primary secret of the client auto retires
      /// </summary>
      public DateTime? PrimarySecretAutoRetiresAt
      {
         // The DateTime? getters also throw, so no rotation or retirement timestamp is available
         // from a wrapped client.
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Date and time when client secret was last rotated
      /// </summary>
      public DateTime? LastSecretRotatedAt
      {
         get { throw new NotImplementedException(); }
      }
   }
}
