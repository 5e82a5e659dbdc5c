/*
 * An SSLVerifyFault that also carries the certificate as a string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanSslVerifyCertFault : SSLVerifyFault
   {
      public string Cert { get; set; }
   }
}
