/*
 * Maps one element of OutpostsSummary's outposts_order_info_list: order id, status and type as raw
 * strings, and a creation time stored as a long.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    class OutpostsOrderInfo

    {
        [JsonProperty("vmc_outposts_order_id")]
        public string VmcOutpostsOrderId { get; set; }

        [JsonProperty("order_status")]
        public string OrderStatus { get; set; }


        [JsonProperty("order_type")]
        public string OrderType { get; set; }

        [JsonProperty("order_creation_time")]
        public long OrderCreationTime { get; set; }

    }
}
