/*
 * Links a server cluster, identified by its ClusterUuid string, to its SiteAffinityInfo.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class RemoteVsanServerClusterConfig : DynamicData {
      public System.String ClusterUuid { get; set; }
      public SiteAffinityInfo SiteAffinity { get; set; }
   }
}
