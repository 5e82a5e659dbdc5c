/*
 * Read-only record pairing a vSAN cluster and host with a resync traffic figure in Mbps. The
 * internal constructor fixes all three values, so only code in this assembly can create one.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanRuntimeInfoImpl : Storage.Interop.V1.Vsan.VsanRuntimeInfoInterop,
    Types.V1.Vsan.VsanRuntimeInfo
  {
    private readonly Cluster _cluster;
    private readonly VMHost _host;
    private readonly int? _resyncTrafficMbps;

    internal VsanRuntimeInfoImpl(Cluster cluster,
      VMHost host,
      int? resyncTraficMbps
    ) {
      _cluster = cluster;
      _host = host;
      _resyncTrafficMbps = resyncTraficMbps;
    }

    public Cluster Cluster {
      // DebuggerStepThrough makes the debugger step over these plain getters.
      [System.Diagnostics.DebuggerStepThrough]
      get { return _cluster; }
    }

    public VMHost VMHost {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _host; }
    }

    public int? ResyncTrafficMbps {
      [System.Diagnostics.DebuggerStepThrough]
      get { return _resyncTrafficMbps; }
    }
  }
}
