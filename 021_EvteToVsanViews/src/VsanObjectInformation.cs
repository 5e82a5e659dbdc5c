/*
 * Details of one vSAN object: directory name, UUID, health string, policy attributes as key/value
 * pairs, SPBM profile UUID and generation, and its compliance result.
 */
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents a vsan object information.
    /// </summary>
    public class VsanObjectInformation : EvteTo.Vim.DynamicData
    {
        public string DirectoryName { get; set; }
        public string VsanObjectUuid { get; set; }
        public string VsanHealth { get; set; }
        public EvteTo.Vim.KeyValue[] PolicyAttributes { get; set; }
        public string SpbmProfileUuid { get; set; }
        /// <summary>
        /// The generation id is kept as a string here, unlike HostSpbmPolicyInfo's long
        /// GenerationId.
        /// </summary>
        public string SpbmProfileGenerationId { get; set; }
        public EvteTo.Vsan.Views.VsanStorageComplianceResult SpbmComplianceResult { get; set; }
    }
}
