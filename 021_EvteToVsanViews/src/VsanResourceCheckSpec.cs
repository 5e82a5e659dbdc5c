/*
 * Names an operation and its target entities, with an optional maintenance spec and a parent
 * managed object reference.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanResourceCheckSpec : DynamicData
   {
      public string Operation { get; set; } 

      public string[] Entities { get; set; } 

      public HostMaintenanceSpec MaintenanceSpec { get; set; } 

      public ManagedObjectReference Parent { get; set; } 

   }
}
