// Stand-in for the maker's SSPI helpers (EvteTo.Util.Sspi): the token exchange loop between an initiator and an acceptor.
namespace EvteTo.Util.Sspi
{
   public interface SspiInitiator
   {
      void InitializeSecurityContext( byte[] serverToken, out byte[] clientToken, out bool isDone );
   }

   public interface SspiAcceptor<T>
   {
      void AcceptSecurityContext( byte[] clientToken, out byte[] serverToken, out bool isDone );
      T RetrieveSecurityContext();
   }

   public static class SspiAuthenticationHelper
   {
      public static T EstablishSecurityContext<T>( SspiInitiator initiator, SspiAcceptor<T> acceptor )
      {
         byte[] serverToken = null;
         bool acceptorDone = false;
         while ( !acceptorDone )
         {
            initiator.InitializeSecurityContext( serverToken, out var clientToken, out var initiatorDone );
            acceptor.AcceptSecurityContext( clientToken, out serverToken, out acceptorDone );
            if ( initiatorDone && !acceptorDone && serverToken == null ) { throw new System.Security.Authentication.AuthenticationException( "SSPI negotiation did not complete." ); }
         }
         return acceptor.RetrieveSecurityContext();
      }
   }
}
