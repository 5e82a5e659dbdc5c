using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Host specific settings to perform prechecks for ESA conversion.
   ///</summary>
   public class VsanESAConversionPrecheckSpecForHost : EvteTo.Vsan.Views.VsanESAConversionPrecheckSpec
   {
      ///<summary>
      ///Host membership for cluster remediate when cluster membership is not changed.
      ///</summary>
      public string[] HostsToRemove { get; set; }
   }
}
