/*
 * Groups an array of VimVsanHostVsanScsiDisk entries under one tier name given as a string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VimVsanHostVsanDirectStorage : DynamicData
   {
      public VimVsanHostVsanScsiDisk[] ScsiDisks { get; set; } 

      public string Tier { get; set; } 

   }
}
