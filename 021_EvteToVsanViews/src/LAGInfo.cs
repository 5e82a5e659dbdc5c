namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Link aggregation group. GroupState is an int code whose meaning is not defined here.
    /// </summary>
    public class LAGInfo : DynamicData
    {
        /// <summary>
        /// get/set LagName property.
        /// </summary>
        public  string LagName { get; set; }
        /// <summary>
        /// get/set GroupState property.
        /// </summary>
        public  int GroupState { get; set; }
        /// <summary>
        /// get/set Vnics property.
        /// </summary>
        public  string[] Vnics { get; set; }
        /// <summary>
        /// get/set Uplinks property.
        /// </summary>
        public  LAGUplinkInfo[] Uplinks { get; set; }
    }
}
