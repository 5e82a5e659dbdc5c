/*
 * Data object for one health group result: identifiers, overall group health, the tests that were
 * run, detail results and a nullable in-progress flag.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents result of a VSAN cluster health group query.
    /// </summary>
    public class VsanClusterHealthGroup : EvteTo.Vim.DynamicData
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public string GroupHealth { get; set; }
        public EvteTo.Vsan.Views.VsanClusterHealthTest[] GroupTests { get; set; }
        /// <summary>
        /// Typed as the base result class, so elements may be any derived result type.
        /// </summary>
        public EvteTo.Vsan.Views.VsanClusterHealthResultBase[] GroupDetails { get; set; }
        public Nullable<bool> InProgress { get; set; }
    }
}
