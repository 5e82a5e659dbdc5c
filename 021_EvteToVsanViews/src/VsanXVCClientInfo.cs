/*
 * Client cluster details: a cluster reference and name, format version, OwnerVc, VC uuid and
 * cluster uuid, with all but the reference held as strings.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanXVCClientInfo : DynamicData
   {
      public ManagedObjectReference Cluster { get; set; } 

      public string ClusterName { get; set; } 

      public string VsanFormatVersion { get; set; } 

      public string OwnerVc { get; set; } 

      public string VcUuid { get; set; } 

      public string ClusterUuid { get; set; } 

   }
}
