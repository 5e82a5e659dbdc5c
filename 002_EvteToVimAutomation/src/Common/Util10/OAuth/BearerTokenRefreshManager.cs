using System;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Common.Util10.Util;

namespace EvteTo.VimAutomation.Common.Util10.OAuth
{
   /// <summary>
   /// Represents a manager class for OAuth2 bearer tokens.
   /// </summary>
   public class BearerTokenRefreshManager : IDisposable
   {
      /// <summary>
      /// The delegate that obtains a new bearer token.
      /// </summary>
      private readonly Func<OAuth2BearerToken> _tokenExchangeDelegate;

      /// <summary>
      /// How long before the token expiration a refresh is attempted.
      /// </summary>
      private readonly TimeSpan _refreshOffset; 

      /// <summary>
      /// Indicates whether this instance is already disposed.
      /// </summary>
      private bool _disposed;

      /// <summary>
      /// The provider of current time.
      /// </summary>
      private readonly IDateTimeProvider _dateTimeProvider;

      /// <summary>
      /// The log writer.
      /// </summary>
      private readonly ILogWriter _logWriter;

      /// <summary>
      /// The cached token.
      /// </summary>
      private OAuth2BearerToken _cachedToken;

      /// <summary>
      /// The time when after which a token refresh will be attempted.
      /// </summary>
      private DateTime? _scheduledRefreshTime;

      /// <summary>
      /// Initializes a new instance of the <see cref="BearerTokenRefreshManager"/> class.
      /// </summary>
      public BearerTokenRefreshManager(Func<OAuth2BearerToken> tokenExchangeDelegate, TimeSpan refreshOffset)
         : this(tokenExchangeDelegate, refreshOffset, new DefaultDateTimeProvider(), new DiagnosticsWriter()) 
      { }


      /// <summary>
      /// The lock object.
      /// </summary>
      private readonly object _lockObject = new object();

      /// <summary>
      /// Initializes a new instance of the <see cref="BearerTokenRefreshManager"/> class.
      /// </summary>
      public BearerTokenRefreshManager(
         Func<OAuth2BearerToken> tokenExchangeDelegate,
         TimeSpan refreshOffset,
         IDateTimeProvider dateTimeProvider,
         ILogWriter logWriter)
      {
         _tokenExchangeDelegate = tokenExchangeDelegate;
         _refreshOffset = refreshOffset;
         _dateTimeProvider = dateTimeProvider;
         _logWriter = logWriter;
      }

      /// <summary>
      /// Disposes all resources used by this instance.
      /// </summary>
      public void Dispose()
      {
         // The token is dropped here so it can no longer be returned. Any later call to
         // GetOAuth2BearerToken throws ObjectDisposedException.
         _cachedToken = null;
         _disposed = true;
      }

      /// <summary>
      /// Provides OAuth2 bearer token.
      /// </summary>
      public OAuth2BearerToken GetOAuth2BearerToken()
      {
         if (_disposed)
         {
            throw new ObjectDisposedException("The bearer token refresh manager was already disposed.");
         }

         lock (_lockObject) // in case of multiple parallel requests
         {
            // first, determine if we need to create a new bearer token
            if (_scheduledRefreshTime > _dateTimeProvider.Now && _cachedToken != null)
            {
               _logWriter.Write("Reusing cached access token");
               return _cachedToken;
            }

            try
            {
               _logWriter.Write("Obtaining a new access token");
               // The exchange runs inside the lock, so parallel callers wait for one exchange.
               // When the lock is released, they reuse the token it cached.
               var newBearerToken = _tokenExchangeDelegate();
               // If the delegate returns null, this line throws and takes the fallback path in the
               // catch below.
               if (newBearerToken.ValidUntil != null)
               {
                  // halving the token lifespan (just in case the internal timer is less precise)
                  var timeLeft = newBearerToken.ValidUntil.Value - _dateTimeProvider.Now;
                  var half = new TimeSpan(timeLeft.Ticks / 2);
                  // The refresh lead time is the smaller of the configured offset and half the
                  // remaining lifetime. With a 10 minute token and a 15 minute offset, half is 5
                  // minutes, so the refresh comes 5 minutes after issue. With a 2 minute offset,
                  // it comes after 8 minutes.
                  var actualOffset = _refreshOffset < half ? _refreshOffset : half;

                  // A null schedule makes the cache check above false, because a lifted comparison
                  // with null is false. That forces a new exchange.
                  _scheduledRefreshTime = newBearerToken.ValidUntil.Value - actualOffset;
                  _logWriter.Write($"validUntil: {FormatDate(newBearerToken.ValidUntil.Value)};" +
                                   $"now: {FormatDate(_dateTimeProvider.Now)};" +
                                   $"refreshOffset: {_refreshOffset}");

                  _logWriter.Write("Caching new access token");
                  _cachedToken = newBearerToken; // caching the token only if valid until time is available

                  _logWriter.Write($"timeLeft: {timeLeft};half: {half};" +
                                   $"actualOffset: {actualOffset};" +
                                   $"scheduledRefreshTime: {FormatDate(_scheduledRefreshTime)}");
               }
               else
               {
                  _logWriter.Write("Server did not specify token expiration time, skipping cache");
                  _cachedToken = null;
                  // Both are cleared so the next call always exchanges. A later failure then has
                  // no token to fall back on and rethrows.
                  _scheduledRefreshTime = null;
               }

               return newBearerToken;
            }
            catch (Exception ex)
            {
               // falling back to the cached token if there is one
               _logWriter.Write($"Failed to obtain new access token: {ex.Message}");
               // The cached token is returned even when its refresh time has passed.
               if (_cachedToken != null)
               {
                  _logWriter.Write($"Performing operation with existing access token");
                  return _cachedToken;
               }

               // A bare throw keeps the original exception and stack trace.
               throw;
            }
         }
      }

      private string FormatDate(DateTime? date)
      {
         return date?.ToString("yyyy-MM-dd-hh-mm-ss");
      }
   }
}
