using System.Collections.Generic;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///DPU failover policy for EvteTo vSphere Distributed Switch.
   ///</summary>
   public class EvtetoDistributedVirtualSwitchDpuFailoverPolicy : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///List of active uplinks for EvteTo vSphere Distributed Switch.
      ///</summary>
      public string[] ActiveUplink { get; set; }
      ///<summary>
      ///List of standby uplinks for EvteTo vSphere Distributed Switch.
      ///</summary>
      public string[] StandbyUplink { get; set; }
   }
}
