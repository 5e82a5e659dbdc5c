/*
 * Describes one result column by a label string and a type string.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClusterHealthResultColumnInfo : DynamicData
   {
      public string Label { get; set; } 

      public string Type { get; set; } 

   }
}
