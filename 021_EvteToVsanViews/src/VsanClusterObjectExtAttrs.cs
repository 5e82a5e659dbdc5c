#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object is used to encapsulate extended attributes for an individual VSAN object.
    /// </summary>
    public class VsanClusterObjectExtAttrs : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// All fields are strings keyed by the object UUID.
        /// </summary>
        public string Uuid { get; set; }
        public string ObjectType { get; set; }
        public string ObjectPath { get; set; }
        public string GroupUuid { get; set; }
        public string DirectoryName { get; set; }

    }
}
