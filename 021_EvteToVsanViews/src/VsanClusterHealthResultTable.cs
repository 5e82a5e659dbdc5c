namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Tabular health result. Each row is expected to line up with Columns.
    /// </summary>
    public class VsanClusterHealthResultTable : VsanClusterHealthResultBase
    {
        /// <summary>
        /// get/set Columns property.
        /// </summary>
        public  VsanClusterHealthResultColumnInfo[] Columns { get; set; }
        /// <summary>
        /// get/set Rows property.
        /// </summary>
        public  VsanClusterHealthResultRow[] Rows { get; set; }
    }
}
