/*
 * Records a health status string and a non-nullable update time.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class GuestInfoToolsHealthEvent : DynamicData
    {
        public string HealthStatus { get; set; }
        public System.DateTime UpdateTime { get; set; }
    }

}
