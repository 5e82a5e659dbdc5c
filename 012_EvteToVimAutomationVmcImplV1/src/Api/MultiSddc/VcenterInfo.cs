/*
 * Maps one element of the vcenter_info list: the SDDC's id, name and version, the vCenter name,
 * and that entry's own status and error_message, separate from the overall status.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.MultiSddc
{
    public class VcenterInfo
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("error_message")]
        public string ErrorMessage { get; set; }

        [JsonProperty("sddc_id")]
        public string SddcId { get; set; }

        [JsonProperty("sddc_name")]
        public string SddcName { get; set; }

        [JsonProperty("sddc_version")]
        public string SddcVersion { get; set; }

        [JsonProperty("vcenter_name")]
        public string VcenterName { get; set; }
    }
}
