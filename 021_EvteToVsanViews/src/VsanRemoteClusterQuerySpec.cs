namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Time window for the query. A null StartTime or EndTime leaves that end of the window open.
    /// </summary>
    public class VsanRemoteClusterQuerySpec : DynamicData
    {
        /// <summary>
        /// get/set StartTime property.
        /// </summary>
        public  System.Nullable<System.DateTime> StartTime { get; set; }
        /// <summary>
        /// get/set EndTime property.
        /// </summary>
        public  System.Nullable<System.DateTime> EndTime { get; set; }
    }
}
