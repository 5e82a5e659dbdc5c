/*
 * Records who created a connectivity trait; the timestamp is a non-nullable DateTimeOffset, so an
 * absent key leaves its default value.
 */
using Newtonsoft.Json;
using System;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Creator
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
