/*
 * Reports in-transit encryption health for one cluster: its UUID and name, the owning VC, a
 * nullable IsLocalOwnerVc flag, a Health string and an Issues list.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanHostHciMeshDitEncryptionHealth : DynamicData {
      public System.String ClusterUuid { get; set; }
      public System.String ClusterName { get; set; }
      public System.String OwnerVc { get; set; }
      public System.Nullable<System.Boolean> IsLocalOwnerVc { get; set; }
      public System.String Health { get; set; }
      public System.String[] Issues { get; set; }
   }
}
