/*
 * Deserializes the link configuration state of an SDDC group: org, group and policy ids, operation
 * and status strings, an is_linked flag, and a list of VcenterInfo entries, each with its own
 * status and error text. The overall update time stays a raw long.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.MultiSddc
{
    public class SddcGroupMultiSddcLinkConfigResponse
    {
        [JsonProperty("org_id")]
        public string OrgId { get; set; }

        [JsonProperty("group_id")]
        public string GroupId { get; set; }

        [JsonProperty("policy_id")]
        public string PolicyId { get; set; }

        [JsonProperty("operation")]
        public string Operation { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("is_linked")]
        public bool IsLinked { get; set; }

        [JsonProperty("vcenter_info")]
        public List<VcenterInfo> VcenterInfo { get; set; }

        [JsonProperty("overall_state_update_time")]
        public long OverallStateUpdateTime { get; set; }
    }
}
