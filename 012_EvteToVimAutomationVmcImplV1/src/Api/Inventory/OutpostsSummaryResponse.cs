/*
 * Deserializes one page of the outposts listing: the entries in Content, the shared Pageable
 * block, and page counters declared as int. The class derives from ApiPage<OutpostsSummary>, which
 * ties this page type to its entry type.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    class OutpostsSummaryResponse : ApiPage<OutpostsSummary>

    {
        [JsonProperty("content")]
        public OutpostsSummary[] Content { get; set; }


        [JsonProperty("pageable")]
        public Pageable Pageable { get; set; }

        [JsonProperty("total_pages")]
        public int TotalPages { get; set; }

        [JsonProperty("total_elements")]
        public int TotalElements { get; set; }

        [JsonProperty("number_of_elements")]
        public int NumberOfElements { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        [JsonProperty("number")]
        public int Number { get; set; }

    }
}
