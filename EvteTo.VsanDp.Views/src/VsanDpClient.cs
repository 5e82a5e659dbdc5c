using System.Xml;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.Vsan.Views;

namespace EvteTo.VsanDp.Views
{
   /// <summary>
   /// Client of the vSAN data protection service; the service is reached through the session of
   /// the vSAN client's VI client.
   /// </summary>
   public interface VsanDpClient
   {
      VsanClient VsanClient { get; set; }
      IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }

      /// <summary>
      /// Logs the session in again with a SAML bearer token, after the service reported that it
      /// is not logged in.
      /// </summary>
      void LoginByBearerToken(XmlElement token);
   }

   public class VsanDpClientImpl : VsanDpClient
   {
      public VsanClient VsanClient { get; set; }
      public IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }

      public void LoginByBearerToken(XmlElement token)
      {
         VsanClient.VimClient.LoginByBearerToken(token);
      }
   }
}
