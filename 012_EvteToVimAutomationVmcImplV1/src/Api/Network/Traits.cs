/*
 * Groups the two connectivity traits under JSON keys spelled like the class names; a trait absent
 * from the JSON leaves its property null.
 */
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class Traits
    {
        [JsonProperty("AwsNetworkConnectivityTrait")]
        public AwsNetworkConnectivityTrait AwsNetworkConnectivityTrait { get; set; }

        [JsonProperty("AwsRealizedSddcConnectivityTrait")]
        public AwsRealizedSddcConnectivityTrait AwsRealizedSddcConnectivityTrait { get; set; }
    }
}
