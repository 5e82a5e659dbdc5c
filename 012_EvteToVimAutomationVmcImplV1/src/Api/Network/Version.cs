/*
 * A name and code pair read from the name and code keys, with the same shape as Location.
 */
using System;
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Version
    {
        [JsonProperty("name")]
        public String Name { get; set; }

        [JsonProperty("code")]
        public String Code { get; set; }
    }
}
