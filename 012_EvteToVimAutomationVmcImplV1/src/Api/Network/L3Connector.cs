/*
 * Maps one element of l3connectors: its id, a nested Location with name and code, and a region
 * string.
 */
using System;
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class L3Connector
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("location")]
        public Location Location { get; set; }
        [JsonProperty("region")]
        public String Region { get; set; }
    }
}
