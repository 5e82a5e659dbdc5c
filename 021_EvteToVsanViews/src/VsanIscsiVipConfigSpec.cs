/*
 * Holds a nullable enable flag, separate V4 and V6 network configs, and separate vswitch and
 * distributed switch configs; any part left null stays unset.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIscsiVipConfigSpec : DynamicData
   {
      public bool? Enabled { get; set; } 

      public VsanVipNetworkConfig V4NetworkConfig { get; set; } 

      public VsanVipNetworkConfig V6NetworkConfig { get; set; } 

      public VsanIscsiVipVswitchConfig VswitchConfig { get; set; } 

      public VsanIscsiVipDVswitchConfig DistributedSwitchConfig { get; set; } 

   }
}
