/*
 * Groups objects under one health string with their uuids, a count and the cluster uuid;
 * NumObjects is stored, not computed from ObjUuids.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanObjectHealth : DynamicData
   {
      public int NumObjects { get; set; } 

      public string Health { get; set; } 

      public string[] ObjUuids { get; set; } 

      public string VsanClusterUuid { get; set; } 

   }
}
