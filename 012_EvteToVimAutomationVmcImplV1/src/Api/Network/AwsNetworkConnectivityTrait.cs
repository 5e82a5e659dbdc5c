/*
 * Extends the base trait with the l3connectors list, each L3Connector giving an id, Location and
 * region.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network
{
    public class AwsNetworkConnectivityTrait : AwsConnectivityBaseTrait
    {
        [JsonProperty("l3connectors")]
        public List<L3Connector> L3Connectors { get; set; }
    }
}
