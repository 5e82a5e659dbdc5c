/*
 * Holds the fields both connectivity traits share: name, ids, type and resource id, plus State,
 * Creator, Updater and InternalCreator from this Network namespace. AwsNetworkConnectivityTrait
 * and AwsRealizedSddcConnectivityTrait derive from it, so a key added here deserializes for both.
 */
using Newtonsoft.Json;
using System;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class AwsConnectivityBaseTrait
    {
        [JsonProperty("name")]
        public String Name { get; set; }

        [JsonProperty("id")]
        public String Id { get; set; }

        [JsonProperty("org_id")]
        public String OrgId { get; set; }

        [JsonProperty("type")]
        public String Type { get; set; }

        [JsonProperty("resource_id")]
        public String ResourceId { get; set; }

        [JsonProperty("state")]
        public State State { get; set; }

        [JsonProperty("creator")]
        public Creator Creator { get; set; }

        [JsonProperty("updater")]
        public Updater Updater { get; set; }

        [JsonProperty("internal_creator")]
        public InternalCreator InternalCreator { get; set; }
    }
}
