/*
 * Names a site fault domain and lists its hosts. It has the same shape as
 * VimClusterVsanFaultDomainSpec.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanSiteFaultDomain : DynamicData {
      public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
      public System.String Name { get; set; }
   }
}
