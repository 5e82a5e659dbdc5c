/*
 * Holds stats for one disk name alongside an Error fault; both fields can be set at once.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanSmartDiskStats : DynamicData
   {
      public string Disk { get; set; } 

      public VsanSmartParameter[] Stats { get; set; } 

      public LocalizedMethodFault Error { get; set; } 

   }
}
