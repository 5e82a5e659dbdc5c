/*
 * Snapshot parameters for one object, all strings: uuid, creator, snapshot type, cookie and
 * immutable tag, each null until set.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanObjSnapParams : DynamicData
   {
      public string Uuid { get; set; } 

      public string Creator { get; set; } 

      public string SnapshotType { get; set; } 

      public string Cookie { get; set; } 

      public string ImmutableTag { get; set; } 

   }
}
