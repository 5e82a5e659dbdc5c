/*
 * Placement of one object: its uuid, type and name, an IsRemote flag, its VM and policy, remote
 * datastore, cluster and VC fields, a health state, and component placements.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VsanObjectPlacementDetails : DynamicData
   {
      public string Uuid { get; set; } 

      public string Type { get; set; } 

      public string Name { get; set; } 

      public bool IsRemote { get; set; } 

      public ManagedObjectReference Vm { get; set; } 

      public string SpbmProfileUuid { get; set; } 

      public string SpbmProfileName { get; set; } 

      /// <summary>
      /// Nullable, unlike IsRemote, so an unset value stays distinct from false.
      /// </summary>
      public bool? IsLocalPolicy { get; set; } 

      public string RemoteDatastoreUuid { get; set; } 

      public string RemoteDatastoreName { get; set; } 

      public ManagedObjectReference RemoteCluster { get; set; } 

      public string RemoteClusterName { get; set; } 

      public string RemoteVc { get; set; } 

      public string HealthState { get; set; } 

      /// <summary>
      /// Each entry is the root of a VsanComponentPlacement tree whose Children nest further.
      /// </summary>
      public VsanComponentPlacement[] Components { get; set; } 

   }
}
