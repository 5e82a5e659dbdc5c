/*
 * Has the same four keys and types as Creator here, kept as its own class for the internal_creator
 * key; a missing timestamp leaves the default.
 */
using Newtonsoft.Json;
using System;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class InternalCreator
    {
        [JsonProperty("user_name")]
        public String UserName { get; set; }

        [JsonProperty("user_id")]
        public String UserId { get; set; }

        [JsonProperty("client_id")]
        public String ClientId { get; set; }

        [JsonProperty("timestamp")]
        public DateTimeOffset Timestamp { get; set; }

    }
}
