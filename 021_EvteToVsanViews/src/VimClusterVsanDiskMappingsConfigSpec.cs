/*
 * Cluster-wide spec carrying one array of per-host disk mappings, which stays null until assigned.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VimClusterVsanDiskMappingsConfigSpec : DynamicData
   {
      public VimClusterVsanHostDiskMapping[] HostDiskMappings { get; set; } 

   }
}
