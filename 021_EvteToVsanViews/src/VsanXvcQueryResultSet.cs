/*
 * Holds requested property names, the result items, and a nullable TotalCount stored separately
 * from the length of the items array.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanXvcQueryResultSet : DynamicData
   {
      public string[] Properties { get; set; } 

      public VsanXvcResultItem[] ResultItems { get; set; } 

      public long? TotalCount { get; set; } 

   }
}
