/*
 * Recursive placement node: Children holds nodes of the same type, so placements form a tree that
 * ends wherever Children is null or empty.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanComponentPlacement : DynamicData
   {
      public string Type { get; set; } 

      public VsanComponentPlacement[] Children { get; set; } 

      public VsanComponentBasicInfo BasicInfo { get; set; } 

   }
}
