/*
 * Extends VsanIscsiTargetCommonInfo with a nullable LunCount, object information, the IoOwnerHost
 * name, and initiator names and groups.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanIscsiTarget : VsanIscsiTargetCommonInfo
   {
      public int? LunCount { get; set; } 

      public VsanObjectInformation ObjectInformation { get; set; } 

      public string IoOwnerHost { get; set; } 

      public string[] Initiators { get; set; } 

      public string[] InitiatorGroups { get; set; } 

   }
}
