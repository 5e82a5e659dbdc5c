/*
 * Extends the upgrade preflight check result with whether conversion is supported, an optional
 * target version, whether data must move, and a storage pool disk string.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents disk format conversion pre-check result
    /// </summary>
    public class VsanDiskFormatConversionCheckResult : EvteTo.Vim.VsanUpgradeSystemPreflightCheckResult
    {
        public bool IsSupported { get; set; }
        public Nullable<int> TargetVersion { get; set; }
        public Nullable<bool> IsDataMovementRequired { get; set; }
        public string StoragePoolDisk { get; set; }
    }
}
