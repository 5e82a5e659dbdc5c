using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Physical network adpater(uplink) status.
   ///</summary>
   public class DistributedVirtualSwitchHostMemberHostUplinkState : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Physical network adpater(uplink) name.
      ///</summary>
      public string UplinkName { get; set; }
      ///<summary>
      ///Physical network adpater(uplink) states.
      ///</summary>
      ///<remarks>
      ///Since vSphere API 7.0.3.0
      ///</remarks>
      public string State { get; set; }
   }
}
