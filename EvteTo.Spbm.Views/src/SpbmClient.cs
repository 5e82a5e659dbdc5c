using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;

namespace EvteTo.Spbm.Views
{
   /// <summary>
   /// Client of the storage policy (SPBM) service of a vCenter Server; the service is reached
   /// through the session of the VI client.
   /// </summary>
   public interface SpbmClient
   {
      VimClient VimClient { get; set; }
      IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }
   }

   public class SpbmClientImpl : SpbmClient
   {
      public VimClient VimClient { get; set; }
      public IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }
   }
}
