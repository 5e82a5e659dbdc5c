/*
 * Performance query by entity reference id, an optional time window, a group and a label list;
 * Interval is nullable, so leaving it null keeps it distinct from zero.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPerfQuerySpec : DynamicData
   {
      public string EntityRefId { get; set; } 

      public System.DateTime? StartTime { get; set; } 

      public System.DateTime? EndTime { get; set; } 

      public string Group { get; set; } 

      public string[] Labels { get; set; } 

      public int? Interval { get; set; } 

   }
}
