namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// JSON filter rule. ComparablePath gives the path to the value being compared, and
    /// KeysWithStrVal lists keys whose values are strings.
    /// </summary>
    public class VsanJsonFilterRule : DynamicData
    {
        /// <summary>
        /// get/set FilterComparator property.
        /// </summary>
        public  VsanComparator FilterComparator { get; set; }
        /// <summary>
        /// get/set ComparablePath property.
        /// </summary>
        public  string[] ComparablePath { get; set; }
        /// <summary>
        /// get/set KeysWithStrVal property.
        /// </summary>
        public  string[] KeysWithStrVal { get; set; }
        /// <summary>
        /// get/set PropertyName property.
        /// </summary>
        public  string PropertyName { get; set; }
    }
}
