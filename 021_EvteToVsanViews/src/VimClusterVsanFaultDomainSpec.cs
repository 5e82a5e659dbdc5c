/*
 * Names one fault domain and lists its hosts as references. It has the same shape as
 * VsanSiteFaultDomain.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VimClusterVsanFaultDomainSpec : DynamicData {
      public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
      public System.String Name { get; set; }
   }
}
