/*
 * Records the last update of a connectivity trait with the same keys as Creator; the non-nullable
 * timestamp takes its default when absent.
 */
using System;

using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Updater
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
