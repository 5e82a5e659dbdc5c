namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Query criterion. Either ComparableValue or ComparableList carries the value to compare.
    /// IgnoreCase, when null, means not specified.
    /// </summary>
    public class VsanXvcQueryCriteria : DynamicData
    {
        /// <summary>
        /// get/set Property property.
        /// </summary>
        public  string Property { get; set; }
        /// <summary>
        /// get/set Operator property.
        /// </summary>
        public  string Operator { get; set; }
        /// <summary>
        /// get/set ComparableValue property.
        /// </summary>
        public  object ComparableValue { get; set; }
        /// <summary>
        /// get/set ComparableList property.
        /// </summary>
        public  DynamicArray ComparableList { get; set; }
        /// <summary>
        /// get/set IgnoreCase property.
        /// </summary>
        public  System.Nullable<bool> IgnoreCase { get; set; }
    }
}
