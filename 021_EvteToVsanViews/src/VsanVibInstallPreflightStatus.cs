/*
 * Holds two non-nullable flags, ManualVmotionRequired and RollingRequired, both false on a new
 * instance.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanVibInstallPreflightStatus : DynamicData
   {
      public bool ManualVmotionRequired { get; set; } 

      public bool RollingRequired { get; set; } 

   }
}
