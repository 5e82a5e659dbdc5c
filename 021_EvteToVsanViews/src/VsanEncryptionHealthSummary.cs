using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN encryption health summary, including host encryption info, KMS cluster connection info and disk encryption health status.
    /// </summary>
    public class VsanEncryptionHealthSummary : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Per-host encryption health; the nullable fields are null when the host does not report
        /// them.
        /// </summary>
        public string Hostname { get; set; }
        public VsanHostEncryptionInfo EncryptionInfo { get; set; }
        public string OverallKmsHealth { get; set; }
        public VsanKmsHealth[] KmsHealth { get; set; }
        public string[] EncryptionIssues { get; set; }
        public EvteTo.Vsan.Views.VsanDiskEncryptionHealth[] DiskResults { get; set; }
        public EvteTo.Vim.LocalizedMethodFault Error { get; set; }
        public Nullable<bool> AesniEnabled { get; set; }
        /// <summary>
        /// Nullable so that an unreported count stays distinct from a real count of zero.
        /// </summary>
        public Nullable<long> InconsistentlyEncryptedObjectCount { get; set; }
        public string HostEncryptionDekId { get; set; }
        public Nullable<bool> KekVerifierHealth { get; set; }
        public Nullable<bool> DekVerifierHealth { get; set; }
    }
}
