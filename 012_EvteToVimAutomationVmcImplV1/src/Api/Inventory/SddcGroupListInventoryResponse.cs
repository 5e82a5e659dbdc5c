/*
 * Deserializes one page of the SDDC group listing: the groups in Content plus an envelope of
 * first, last and empty flags, counts and sort flags. Pageable and Sort are declared here and
 * reused elsewhere: OutpostsSummaryResponse points at this Pageable, and both this page and its
 * Pageable carry a Sort.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    /// <summary>
    /// SddcGroupListInventoryResponse
    /// </summary>
    public class SddcGroupListInventoryResponse
    {
        [JsonProperty("content")]
        public List<SddcGroupInventoryResponse> Content { get; set; }

        [JsonProperty("pageable")]
        public Pageable Pageable { get; set; }

        /// <summary>
        /// First and Last come from the server as sent, and no code here derives them from Number
        /// and TotalPages.
        /// </summary>
        [JsonProperty("last")]
        public bool Last { get; set; }

        /// <summary>
        /// Counters here are long, while OutpostsSummaryResponse declares the same keys as int.
        /// </summary>
        [JsonProperty("total_pages")]
        public long TotalPages { get; set; }

        [JsonProperty("total_elements")]
        public long TotalElements { get; set; }

        [JsonProperty("sort")]
        public Sort Sort { get; set; }

        [JsonProperty("first")]
        public bool First { get; set; }

        [JsonProperty("number")]
        public long Number { get; set; }

        [JsonProperty("number_of_elements")]
        public long NumberOfElements { get; set; }

        [JsonProperty("size")]
        public long Size { get; set; }

        [JsonProperty("empty")]
        public bool Empty { get; set; }
    }

    /// <summary>
    /// Pageable
    /// </summary>
    public class Pageable
    {
        [JsonProperty("sort")]
        public Sort Sort { get; set; }

        [JsonProperty("page_number")]
        public long PageNumber { get; set; }

        [JsonProperty("page_size")]
        public long PageSize { get; set; }

        [JsonProperty("offset")]
        public long Offset { get; set; }

        [JsonProperty("paged")]
        public bool Paged { get; set; }

        [JsonProperty("unpaged")]
        public bool Unpaged { get; set; }
    }

    /// <summary>
    /// Sort
    /// </summary>
    public class Sort
    {
        /// <summary>
        /// Sorted, Unsorted and Empty are independent flags as sent, and nothing here keeps them
        /// consistent with one another.
        /// </summary>
        [JsonProperty("unsorted")]
        public bool Unsorted { get; set; }

        [JsonProperty("sorted")]
        public bool Sorted { get; set; }

        [JsonProperty("empty")]
        public bool Empty { get; set; }
    }
}
