namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Preflight result for the file service. Each *Issue or *Warning string reports one check and
    /// is null when nothing was reported. LastUpgradeDate is null when not reported.
    /// </summary>
    public class VsanFileServicePreflightCheckResult : DynamicData
    {
        /// <summary>
        /// get/set OvfInstalled property.
        /// </summary>
        public  string OvfInstalled { get; set; }
        /// <summary>
        /// get/set FsvmVersion property.
        /// </summary>
        public  string FsvmVersion { get; set; }
        /// <summary>
        /// get/set LastUpgradeDate property.
        /// </summary>
        public  System.Nullable<System.DateTime> LastUpgradeDate { get; set; }
        /// <summary>
        /// get/set OvfMixedModeIssue property.
        /// </summary>
        public  string OvfMixedModeIssue { get; set; }
        /// <summary>
        /// get/set HostVersion property.
        /// </summary>
        public  string HostVersion { get; set; }
        /// <summary>
        /// get/set MixedModeIssue property.
        /// </summary>
        public  string MixedModeIssue { get; set; }
        /// <summary>
        /// get/set NetworkPartitionIssue property.
        /// </summary>
        public  string NetworkPartitionIssue { get; set; }
        /// <summary>
        /// get/set VsanDatastoreIssue property.
        /// </summary>
        public  string VsanDatastoreIssue { get; set; }
        /// <summary>
        /// get/set DomainConfigIssue property.
        /// </summary>
        public  string DomainConfigIssue { get; set; }
        /// <summary>
        /// get/set FileServiceVersion property.
        /// </summary>
        public  string FileServiceVersion { get; set; }
        /// <summary>
        /// get/set DvsConfigIssue property.
        /// </summary>
        public  string DvsConfigIssue { get; set; }
        /// <summary>
        /// get/set DomainConfigWarning property.
        /// </summary>
        public  string DomainConfigWarning { get; set; }
        /// <summary>
        /// get/set NtpConfigWarning property.
        /// </summary>
        public  string NtpConfigWarning { get; set; }
        /// <summary>
        /// get/set SvsConfigIssue property.
        /// </summary>
        public  string SvsConfigIssue { get; set; }
        /// <summary>
        /// get/set NsxConfigIssue property.
        /// </summary>
        public  string NsxConfigIssue { get; set; }
    }
}
