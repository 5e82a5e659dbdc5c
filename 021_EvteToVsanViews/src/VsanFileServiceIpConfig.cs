namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// File service IP configuration. IsPrimary, when null, means not specified. Separate gateways
    /// are given for IPv4 and IPv6.
    /// </summary>
    public class VsanFileServiceIpConfig : HostIpConfig
    {
        /// <summary>
        /// get/set Fqdn property.
        /// </summary>
        public  string Fqdn { get; set; }
        /// <summary>
        /// get/set IsPrimary property.
        /// </summary>
        public  System.Nullable<bool> IsPrimary { get; set; }
        /// <summary>
        /// get/set Gateway property.
        /// </summary>
        public  string Gateway { get; set; }
        /// <summary>
        /// get/set AffinityLocation property.
        /// </summary>
        public  string AffinityLocation { get; set; }
        /// <summary>
        /// get/set Ipv6Gateway property.
        /// </summary>
        public  string Ipv6Gateway { get; set; }
    }
}
