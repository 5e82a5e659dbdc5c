/*
 * Maps one entry of the instance_type_info_list array inside OutpostsSummary, binding each
 * snake_case JSON key to a property through its JsonProperty attribute. CPU capacity is read as a
 * double, while memory, storage, SSD, socket and core figures are whole ints.
 */
using Newtonsoft.Json;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    class InstanceTypeInfo

    {
        [JsonProperty("vmc_name")]
        public string VmcName { get; set; }

        [JsonProperty("total_instance_count")]
        public int TotalInstanceCount { get; set; }

        [JsonProperty("cpu_capacity_ghz")]
        public double CpuCapacityGhz { get; set; }

        [JsonProperty("memory_capacity_gb")]
        public int MemoryCapacityGb { get; set; }

        [JsonProperty("storage_capacity_gb")]
        public int StorageCapacityGb { get; set; }

        [JsonProperty("number_of_ssds")]
        public int NumberOfSsds { get; set; }

        [JsonProperty("number_of_sockets")]
        public int NumberOfSockets { get; set; }

        [JsonProperty("total_number_of_cores")]
        public int TotalNumberOfCores { get; set; }

    }
}
