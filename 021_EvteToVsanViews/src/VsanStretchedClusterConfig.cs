/*
 * Configures a stretched cluster with a cluster reference, a preferred fault domain name and the
 * two-domain VimClusterVSANStretchedClusterFaultDomainConfig.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanStretchedClusterConfig : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Cluster { get; set; }
      public System.String PreferredFdName { get; set; }
      public VimClusterVSANStretchedClusterFaultDomainConfig FaultDomainConfig { get; set; }
   }
}
