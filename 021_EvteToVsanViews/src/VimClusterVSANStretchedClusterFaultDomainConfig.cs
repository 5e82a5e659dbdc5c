/*
 * Describes two fault domains, each as a name plus a list of host references. The First and Second
 * fields form two separate pairs. VsanStretchedClusterConfig embeds this type as its
 * FaultDomainConfig.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VimClusterVSANStretchedClusterFaultDomainConfig : DynamicData {
      public System.String FirstFdName { get; set; }
      public EvteTo.Vim.ManagedObjectReference[] FirstFdHosts { get; set; }
      public System.String SecondFdName { get; set; }
      public EvteTo.Vim.ManagedObjectReference[] SecondFdHosts { get; set; }
   }
}
