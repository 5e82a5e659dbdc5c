/*
 * Holds a status string with its check result, details for its task and parent task, and
 * per-component results; Task and ParentTask share the VsanResourceCheckTaskDetails type.
 */
using System.Threading.Tasks;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanResourceCheckStatus : DynamicData
   {
      public string Status { get; set; } 

      public VsanResourceCheckResult Result { get; set; } 

      public VsanResourceCheckTaskDetails Task { get; set; } 

      public VsanResourceCheckTaskDetails ParentTask { get; set; } 

      public VsanResourceCheckComponentResult[] ComponentResults { get; set; } 

   }
}
