using System.Collections.Generic;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Host Authentication Information.
   ///</summary>
   public class HostAuthenticationInfo : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Principal of trusted certificate.
      ///</summary>
      public string Principal { get; set; }
      ///<summary>
      ///Owner tag.
      ///</summary>
      public string OwnerTag { get; set; }
      ///<summary>
      ///List of trusted SSL certificate.
      ///</summary>
      public string[] SslCertificates { get; set; }
   }
}
