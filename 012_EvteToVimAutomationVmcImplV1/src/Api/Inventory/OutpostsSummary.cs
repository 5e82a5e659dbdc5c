/*
 * Deserializes one outpost entry, the element type of OutpostsSummaryResponse.Content. It gathers
 * identity, readiness and connection status as plain strings, nests arrays of InstanceTypeInfo and
 * OutpostsOrderInfo, and reads connectivity_type into the ConnectivityType enum from the Vmc types
 * namespace.
 */
using Newtonsoft.Json;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    class OutpostsSummary

    {
        [JsonProperty("vmc_outpost_id")]
        public string VmcOutpostId { get; set; }

        [JsonProperty("deployment_id")]
        public string DeploymentId { get; set; }

        [JsonProperty("aws_outpost_name")]
        public string AwsOutpostName { get; set; }


        [JsonProperty("mocked")]
        public bool Mocked { get; set; }

        [JsonProperty("vmc_outpost_readiness_state")]
        public string VmcOutpostReadinessState { get; set; }

        [JsonProperty("aws_availability_zone")]
        public string AwsAvailabilityZone { get; set; }

        [JsonProperty("aws_region")]
        public string AwsRegion { get; set; }

        [JsonProperty("aws_connection_status")]
        public string AwsConnectionStatus { get; set; }

        /// <summary>
        /// Stays null when the key is absent, so check before iterating; the same holds for the
        /// order info array below.
        /// </summary>
        [JsonProperty("instance_type_info_list")]
        public InstanceTypeInfo[] InstanceTypeInfoList { get; set; }

        [JsonProperty("outposts_order_info_list")]
        public OutpostsOrderInfo[] OutpostsOrderInfoList { get; set; }

        [JsonProperty("site_id")]
        public string SiteId { get; set; }

        [JsonProperty("site_name")]
        public string SiteName { get; set; }

        /// <summary>
        /// No converter is set on this property, so how the JSON value becomes a ConnectivityType
        /// rests on the enum type and the serializer settings.
        /// </summary>
        [JsonProperty("connectivity_type")]
        public ConnectivityType ConnectivityType { get; set; }

        [JsonProperty("service_link_cidr")]
        public string ServiceLinkCidr { get; set; }

        [JsonProperty("vgw_asn")]
        public string VgwAsn { get; set; }

        [JsonProperty("dx_virtual_interface")]
        public string DxVirtualInterface { get; set; }

      
        /// <summary>
        /// Kept as a raw long with no conversion to a date here.
        /// </summary>
        [JsonProperty("creation_time")]
        public long CreationTime { get; set; }
     
    }
}
