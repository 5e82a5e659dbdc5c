/*
 * Interop face for OAuth2 clients, joining object interop and the public type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.IdentityBroker
{
   public interface OAuth2ClientInterop : V1.VIObjectInterop, Types.V1.IdentityBroker.OAuth2Client
   {
   }
}
