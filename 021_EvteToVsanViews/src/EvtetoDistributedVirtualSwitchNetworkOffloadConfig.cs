using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Network offload extensions for EvteTo vSphere Distributed Switch.
   ///</summary>
   public class EvtetoDistributedVirtualSwitchNetworkOffloadConfig : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///DPU failover policy for EvteTo vSphere Distributed Switch.
      ///</summary>
      public EvteTo.Vsan.Views.EvtetoDistributedVirtualSwitchDpuFailoverPolicy DpuFailoverPolicy { get; set; }
   }
}
