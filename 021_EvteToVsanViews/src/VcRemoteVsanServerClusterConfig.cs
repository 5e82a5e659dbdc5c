/*
 * Wraps an array of VcRemoteVsanServerClusterInfo entries; the array stays null until set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VcRemoteVsanServerClusterConfig : DynamicData
   {
      public VcRemoteVsanServerClusterInfo[] ServerClusters { get; set; } 

   }
}
