namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Client information for cross-vCenter use. The format version strings are compared against
    /// MinVsanFormatVersion. SaGeneration is a nullable long.
    /// </summary>
    public class VsanXvcClientInfoSpec : DynamicData
    {
        /// <summary>
        /// get/set ClientVc property.
        /// </summary>
        public  string ClientVc { get; set; }
        /// <summary>
        /// get/set VcUuid property.
        /// </summary>
        public  string VcUuid { get; set; }
        /// <summary>
        /// get/set VcVersion property.
        /// </summary>
        public  string VcVersion { get; set; }
        /// <summary>
        /// get/set Cluster property.
        /// </summary>
        public  ManagedObjectReference Cluster { get; set; }
        /// <summary>
        /// get/set ClusterName property.
        /// </summary>
        public  string ClusterName { get; set; }
        /// <summary>
        /// get/set ClusterUuid property.
        /// </summary>
        public  string ClusterUuid { get; set; }
        /// <summary>
        /// get/set VsanFormatVersion property.
        /// </summary>
        public  string VsanFormatVersion { get; set; }
        /// <summary>
        /// get/set MinVsanFormatVersion property.
        /// </summary>
        public  string MinVsanFormatVersion { get; set; }
        /// <summary>
        /// get/set Datastore property.
        /// </summary>
        public  ManagedObjectReference[] Datastore { get; set; }
        /// <summary>
        /// get/set UnicastInfo property.
        /// </summary>
        public  VsanHostClientClusterUnicastInfo UnicastInfo { get; set; }
        /// <summary>
        /// get/set SaGeneration property.
        /// </summary>
        public  System.Nullable<long> SaGeneration { get; set; }
    }
}
