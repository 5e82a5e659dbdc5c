/*
 * Finds time ranges by name and by bounds on start and end; each of the four bounds is nullable,
 * so any of them may be omitted.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPerfTimeRangeQuerySpec : DynamicData
   {
      public string Name { get; set; } 

      public System.DateTime? StartTimeFrom { get; set; } 

      public System.DateTime? StartTimeTo { get; set; } 

      public System.DateTime? EndTimeFrom { get; set; } 

      public System.DateTime? EndTimeTo { get; set; } 

   }
}
