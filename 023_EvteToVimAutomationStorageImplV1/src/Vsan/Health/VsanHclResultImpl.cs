/*
 * Holds a database age health string, an optional last update time and the per-host results. These
 * pass through unchanged to the DatabaseAgeHealth, LastUpdated and HostResult getters of both
 * implemented interfaces.
 */
using System;
using PublicHclResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHclResult;
using InteropHclResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHclResultInterop;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHclResultImpl : 
        InteropHclResult,
        PublicHclResult
    {
        private readonly string _hclDbAgeHealth;
        /// <summary>
        /// The nullable DateTime lets the time be absent. No conversion happens here, so the stored
        /// value keeps whatever Kind the caller gave it.
        /// </summary>
        private readonly DateTime? _hclDbLastUpdate;
        private readonly VsanHostHclResult[] _hostResult;

        public VsanHclResultImpl(
            string hclDbAgeHealth,
            DateTime? hclDbLastUpdate,
            VsanHostHclResult[] hostResult)
        {
            _hclDbAgeHealth = hclDbAgeHealth;
            _hclDbLastUpdate = hclDbLastUpdate;
            _hostResult = hostResult;
        }

        #region VsanHclResult Members

        public string DatabaseAgeHealth
        {
            get
            {
                return _hclDbAgeHealth;
            }
        }

        public DateTime? LastUpdated
        {
            get
            {
                return _hclDbLastUpdate;
            }
        }

        /// <summary>
        /// The per-host array is returned by reference, not copied.
        /// </summary>
        public VsanHostHclResult[] HostResult
        {
            get
            {
                return _hostResult;
            }
        }

        #endregion
    }
}
