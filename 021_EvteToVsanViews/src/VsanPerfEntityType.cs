/*
 * Describes one performance entity type by name, id and description, with graphs split into
 * standard, advanced, verbose and hotspot arrays, each separately nullable.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanPerfEntityType : DynamicData
   {
      public string Name { get; set; } 

      public string Id { get; set; } 

      public VsanPerfGraph[] Graphs { get; set; } 

      public string Description { get; set; } 

      public VsanPerfGraph[] AdvancedGraphs { get; set; } 

      public VsanPerfGraph[] VerboseGraphs { get; set; } 

      public VsanPerfGraph[] HotspotGraphs { get; set; } 

   }
}
