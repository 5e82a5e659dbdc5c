/*
 * On-demand scan settings: a nullable enabled flag and a nullable period in hours, so either can
 * be left unset, plus scan action and exclusion rule objects.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanFileShareAntiVirusOnDemandScanConfig : DynamicData
    {
        public System.Nullable<bool> Enabled { get; set; }
        public System.Nullable<int> PeriodicScanHours { get; set; }
        public VsanFileShareAntiVirusScanActionConfig ScanActions { get; set; }
        public VsanFileShareAntiVirusExclusionRules AvScanExclusionRules { get; set; }
    }

}
