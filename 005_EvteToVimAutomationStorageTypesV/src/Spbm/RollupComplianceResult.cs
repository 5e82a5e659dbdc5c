/*
 * Read-only compliance rollup for one inventory object, giving an overall status, the oldest check
 * time and per-entity configuration results.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface RollupComplianceResult
    {
        VIObject Entity { get; }

        DateTime OldestCheckTime { get; }
        /// <summary>
        /// A plain string, not an enum.
        /// </summary>
        string OverallComplianceStatus { get; }
        bool ProfileMismatch { get; }
        SpbmEntityConfiguration[] Result { get; }
    }
}
