/*
 * Per-cluster health entry with uuid, name, OwnerVc, a health string and issue strings;
 * IsLocalOwnerVc is nullable, so an unset value stays distinct from false.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanClientServerHciMeshDitEncryptionHealthSummary : DynamicData
   {
      public string ClusterUuid { get; set; } 

      public string ClusterName { get; set; } 

      public string OwnerVc { get; set; } 

      public bool? IsLocalOwnerVc { get; set; } 

      public string Health { get; set; } 

      public string[] Issues { get; set; } 

   }
}
