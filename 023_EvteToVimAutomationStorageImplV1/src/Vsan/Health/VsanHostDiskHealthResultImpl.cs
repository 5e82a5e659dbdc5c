/*
 * Gathers the disk health of one host: the per-disk results, an error string, the host-level dedup
 * scope and an overall health string. The constructor fixes the five values, and each getter
 * returns its field unchanged. The same instance serves both the interop and the public host disk
 * health interface.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

using PublicVsanHostDiskHealthResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostDiskHealthResult;
using InteropVsanHostDiskHealthResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostDiskHealthResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostDiskHealthResultImpl : 
        InteropVsanHostDiskHealthResult,
        PublicVsanHostDiskHealthResult
    {
        private readonly VMHost _host;
        /// <summary>
        /// Holds VsanDiskHealthResult objects, the interface that VsanDiskHealthResultImpl
        /// implements. The array is kept by reference, not copied.
        /// </summary>
        private readonly VsanDiskHealthResult[] _diskHealth;
        private readonly string _error;
        /// <summary>
        /// This field is nullable, so a host can lack a dedup scope value even when its disks carry
        /// their own DedupScope.
        /// </summary>
        private readonly VsanDedupScope? _hostDedupScope;
        private readonly string _overallHealth;

        public VsanHostDiskHealthResultImpl(VMHost host, VsanDiskHealthResult[] diskHealth, string error, VsanDedupScope? hostDedupScope, string overallHealth)
        {
            _host = host;
            _diskHealth = diskHealth;
            _error = error;
            _hostDedupScope = hostDedupScope;
            _overallHealth = overallHealth;
        }

        #region VsanHostDiskHealthResult Members

        public VMHost Host
        {
            get
            {
                return _host;
            }
        }

        public VsanDiskHealthResult[] DiskHealth
        {
            get 
            {
                return _diskHealth;
            }
        }

        public string Error
        {
            get 
            {
                return _error;
            }
        }

        public VsanDedupScope? HostDedupScope
        {
            get
            {
                return _hostDedupScope;
            }
        }

        public string OverallHealth
        {
            get 
            {
                return _overallHealth;
            }
        }

        #endregion
    }
}
