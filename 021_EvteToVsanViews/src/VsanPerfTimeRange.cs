/*
 * A named range whose start and end are non-nullable DateTime values that default to
 * DateTime.MinValue.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPerfTimeRange : DynamicData
   {
      public string Name { get; set; } 

      public System.DateTime StartTime { get; set; } 

      public System.DateTime EndTime { get; set; } 

   }
}
