/*
 * Maps one entry of the realized trait's sddcs list; its state is a plain string, not this
 * namespace's State class.
 */
using System;
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Sddc
    {
        [JsonProperty("deployment_id")]
        public String DeploymentId { get; set; }

        [JsonProperty("sddc_id")]
        public String SddcId { get; set; }

        [JsonProperty("region")]
        public String Region { get; set; }

        [JsonProperty("state")]
        public String State { get; set; }
    }
}
