/*
 * Builds a cluster output object from the cluster model and the SDDC object that owns it, keeping
 * the state, the per-host CPU core count and the number of listed hosts.
 */
using System;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcSddcClusterImpl : VmcNamedObjectImpl, VmcSddcClusterInterop
   {
      public VmcSddcClusterImpl(VmcSddc sddc, evteto.vmc.model.Cluster view, string connectionId)
         : base(view.GetClusterId(), view.GetClusterName(), "SddcCluster", connectionId)
      {
         // A missing core count becomes 0 rather than null, so HostCpuCoresCount is always a plain
         // int.
         var hostCpuCoresCount = view?.GetHostCpuCoresCount() == null ? 0 : view?.GetHostCpuCoresCount();
         State = view?.GetClusterState();
         HostCpuCoresCount = Convert.ToInt32(hostCpuCoresCount);
         Sddc = sddc;
         // Counts the entries in the host list; a missing list counts as zero hosts.
         HostCount = view.GetEsxHostList()?.Count ?? 0;
      }

      public string State { get; }
      public int HostCpuCoresCount { get; }
      public int HostCount { get; }
      public VmcSddc Sddc { get; }
   }
}
