/*
 * Query spec for reports: a start and end time, a report type string and an array of file share
 * UUIDs.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanFileAnalyticsReportQuerySpec : DynamicData
    {
        /// <summary>
        /// Both times are nullable, so either one can be left null.
        /// </summary>
        public System.Nullable<System.DateTime> StartTime { get; set; }
        public System.Nullable<System.DateTime> EndTime { get; set; }
        public string QueryReportType { get; set; }
        public string[] FileShareUuid { get; set; }
    }

}
