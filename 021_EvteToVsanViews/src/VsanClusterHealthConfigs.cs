namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Health settings for a cluster. The nullable telemetry fields stay null when not set, which
    /// is not the same as false or zero. Configs holds free key and value string pairs.
    /// </summary>
    public class VsanClusterHealthConfigs : DynamicData
    {
        /// <summary>
        /// get/set EnableVsanTelemetry property.
        /// </summary>
        public  System.Nullable<bool> EnableVsanTelemetry { get; set; }
        /// <summary>
        /// get/set VsanTelemetryInterval property.
        /// </summary>
        public  System.Nullable<int> VsanTelemetryInterval { get; set; }
        /// <summary>
        /// get/set VsanTelemetryProxy property.
        /// </summary>
        public  VsanClusterTelemetryProxyConfig VsanTelemetryProxy { get; set; }
        /// <summary>
        /// get/set Configs property.
        /// </summary>
        public  VsanClusterHealthResultKeyValuePair[] Configs { get; set; }
    }
}
