/*
 * Holds one uplink's name, an int port state and a string bundle state.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class LAGUplinkInfo : DynamicData
   {
      public string UplinkName { get; set; } 

      public int PortState { get; set; } 

      public string BundleState { get; set; } 

   }
}
