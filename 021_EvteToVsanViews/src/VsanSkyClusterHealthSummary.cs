using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Health summary within a vSAN cluster.
   ///</summary>
   public class VsanSkyClusterHealthSummary : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Cluster health.
      ///</summary>
      public string OverallHealth { get; set; }
      ///<summary>
      ///Health summary for hosts.
      ///</summary>
      public EvteTo.Vsan.Views.VsanSkyHealthSummary[] HostResults { get; set; }
   }
}
