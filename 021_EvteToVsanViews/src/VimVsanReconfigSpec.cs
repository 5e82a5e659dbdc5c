namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// The VimVsanReconfigSpec data object type describes the desired configuration for VSAN service
    /// in the cluster.
    /// </summary>
    public class VimVsanReconfigSpec : SDDCBase
    {
        /// <summary>
        /// get/set VsanClusterConfig property.
        /// </summary>
        public  VsanClusterConfigInfo VsanClusterConfig { get; set; }
        /// <summary>
        /// get/set DataEfficiencyConfig property.
        /// </summary>
        public  VsanDataEfficiencyConfig DataEfficiencyConfig { get; set; }
        /// <summary>
        /// get/set DiskMappingSpec property.
        /// </summary>
        public  VimClusterVsanDiskMappingsConfigSpec DiskMappingSpec { get; set; }
        /// <summary>
        /// get/set FaultDomainsSpec property.
        /// </summary>
        public  VimClusterVsanFaultDomainsConfigSpec FaultDomainsSpec { get; set; }
        /// <summary>
        /// get/set Modify property.
        /// </summary>
        public  bool Modify { get; set; }
        /// <summary>
        /// get/set AllowReducedRedundancy property.
        /// </summary>
        public  System.Nullable<bool> AllowReducedRedundancy { get; set; }
        /// <summary>
        /// get/set ResyncIopsLimitConfig property.
        /// </summary>
        public  ResyncIopsInfo ResyncIopsLimitConfig { get; set; }
        /// <summary>
        /// get/set IscsiSpec property.
        /// </summary>
        public  VsanIscsiTargetServiceSpec IscsiSpec { get; set; }
        /// <summary>
        /// get/set DataEncryptionConfig property.
        /// </summary>
        public  VsanDataEncryptionConfig DataEncryptionConfig { get; set; }
        /// <summary>
        /// get/set ExtendedConfig property.
        /// </summary>
        public  VsanExtendedConfig ExtendedConfig { get; set; }
        /// <summary>
        /// get/set DatastoreConfig property.
        /// </summary>
        public  VsanDatastoreConfig DatastoreConfig { get; set; }
        /// <summary>
        /// get/set PerfsvcConfig property.
        /// </summary>
        public  VsanPerfsvcConfig PerfsvcConfig { get; set; }
        /// <summary>
        /// get/set UnmapConfig property.
        /// </summary>
        public  VsanUnmapConfig UnmapConfig { get; set; }
        /// <summary>
        /// get/set VumConfig property.
        /// </summary>
        public  VsanVumConfig VumConfig { get; set; }
        /// <summary>
        /// get/set MetricsConfig property.
        /// </summary>
        public  VsanMetricsConfig MetricsConfig { get; set; }
        /// <summary>
        /// get/set FileServiceConfig property.
        /// </summary>
        public  VsanFileServiceConfig FileServiceConfig { get; set; }
        /// <summary>
        /// get/set RdmaConfig property.
        /// </summary>
        public  VsanRdmaConfig RdmaConfig { get; set; }
        /// <summary>
        /// get/set DataInTransitEncryptionConfig property.
        /// </summary>
        public  VsanDataInTransitEncryptionConfig DataInTransitEncryptionConfig { get; set; }
        /// <summary>
        /// get/set Mode property.
        /// </summary>
        public  string Mode { get; set; }
        /// <summary>
        /// get/set VsanHealthConfig property.
        /// </summary>
        public  VsanHealthConfigSpec VsanHealthConfig { get; set; }
        /// <summary>
        /// get/set VsanEsaConfig property.
        /// </summary>
        public  VsanEsaConfig VsanEsaConfig { get; set; }
        /// <summary>
        /// get/set XvcDatastoreConfig property.
        /// </summary>
        public  VsanXVCDatastoreConfig XvcDatastoreConfig { get; set; }
        /// <summary>
        /// get/set ServerClusterConfig property.
        /// </summary>
        public  VcRemoteVsanServerClusterConfig ServerClusterConfig { get; set; }
        /// <summary>
        /// get/set SnapServiceConfig property.
        /// </summary>
        public  VsanSnapServiceConfig SnapServiceConfig { get; set; }
        /// <summary>
        /// get/set DeconvergedNetConfig property.
        /// </summary>
        public  VsanDeconvergedNetConfig DeconvergedNetConfig { get; set; }
        /// <summary>
        /// get/set VbossClusterConfig property.
        /// </summary>
        public  VsanVbossClusterConfig VbossClusterConfig { get; set; }
    }
}
