using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Health summary for a host.
   ///</summary>
   public class VsanSkyHealthSummary : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///host health.
      ///</summary>
      public string OverallHealth { get; set; }
      ///<summary>
      ///connectivity health
      ///</summary>
      public string ConnectivityHealth { get; set; }
      ///<summary>
      ///credential health
      ///</summary>
      public string CredentialHealth { get; set; }
      ///<summary>
      ///data sync health
      ///</summary>
      public string DataSyncHealth { get; set; }
      ///<summary>
      ///metering health
      ///</summary>
      public string MeteringHealth { get; set; }
   }
}
