/*
 * Wraps the name read from a connectivity trait's state key.
 */
using Newtonsoft.Json;
using System;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class State
    {
        [JsonProperty("name")]
        public String Name { get; set; }
    }
}
