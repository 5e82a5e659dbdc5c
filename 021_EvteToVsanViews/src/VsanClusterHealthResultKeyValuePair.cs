namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// A single string key and value pair. Either part may be null.
    /// </summary>
    public class VsanClusterHealthResultKeyValuePair : DynamicData
    {
        /// <summary>
        /// get/set Key property.
        /// </summary>
        public  string Key { get; set; }
        /// <summary>
        /// get/set Value property.
        /// </summary>
        public  string Value { get; set; }
    }
}
