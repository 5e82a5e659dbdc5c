/*
 * Data object holding one optional takeover timestamp as a nullable long, left null when unset.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    public class VsanSiteTakeoverConfig : DynamicData
    {
        /// <summary>
        /// get/set TakeoverTimestamp property.
        /// </summary>
        public  System.Nullable<long> TakeoverTimestamp { get; set; }
    }
}
