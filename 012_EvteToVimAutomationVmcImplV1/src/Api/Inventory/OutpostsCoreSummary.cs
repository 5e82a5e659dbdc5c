/*
 * Deserializes a core summary of one outpost: its VMC and AWS ids, name, availability zone and
 * region, the owning org, a mocked flag, and the lgw_id and lgw_route_table_id values. Each
 * property reads the key named in its attribute.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    class OutpostsCoreSummary

    {
        [JsonProperty("vmc_outpost_id")]
        public string VmcOutpostId { get; set; }

        [JsonProperty("aws_outpost_id")]
        public string AwsOutpostId { get; set; }

        [JsonProperty("org_id")]
        public string OrgId { get; set; }

        [JsonProperty("aws_outpost_name")]
        public string AwsOutpostName { get; set; }

        [JsonProperty("aws_availability_zone")]
        public string AwsAvailabilityZone { get; set; }

        [JsonProperty("aws_region")]
        public string AwsRegion { get; set; }


        /// <summary>
        /// A missing mocked key leaves this false, the bool default.
        /// </summary>
        [JsonProperty("mocked")]
        public bool Mocked { get; set; }

        [JsonProperty("lgw_id")]
        public string LgwId { get; set; }

        [JsonProperty("lgw_route_table_id")]
        public string LgwRouteTableId { get; set; }

    }
}
