/*
 * A name and code pair, nested under each L3Connector's location key.
 */
using System;

using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Location
    {
        [JsonProperty("name")]
        public String Name { get; set; }

        [JsonProperty("code")]
        public String Code { get; set; }
    }

}
