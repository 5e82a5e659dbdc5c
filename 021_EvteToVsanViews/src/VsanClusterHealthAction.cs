#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents an HTTP resource that can be used to heal a VSAN cluster. For example, a VSAN enabled cluster is experiencing network issues with a specific set of ESXi hosts. Resolving the networking issues have healed the network however, there isn't transition to a healthy state. A cluster resolution can be triggered to perform rendezvous with healthy ESXi hosts and return the cluster to a healthy state.
    /// </summary>
    public class VsanClusterHealthAction : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// ActionId identifies the action when it is invoked; Parameters carry its key-value
        /// inputs, and Enabled shows whether the action can be offered.
        /// </summary>
        public string ActionId { get; set; }
        public EvteTo.Vim.LocalizableMessage ActionLabel { get; set; }
        public EvteTo.Vim.LocalizableMessage ActionDescription { get; set; }
        public bool Enabled { get; set; }
        public EvteTo.Vim.KeyValue[] Parameters { get; set; }
    }
}
