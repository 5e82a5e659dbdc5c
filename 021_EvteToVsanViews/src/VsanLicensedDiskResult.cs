/*
 * Holds a disk's uuid and name with a non-nullable long capacity that defaults to zero.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanLicensedDiskResult : DynamicData
   {
      public string Uuid { get; set; } 

      public string Name { get; set; } 

      public long Capacity { get; set; } 

   }
}
