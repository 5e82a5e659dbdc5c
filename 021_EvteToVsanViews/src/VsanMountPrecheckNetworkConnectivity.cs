namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Ping results given as percentages, expected to fall between 0 and 100. For example, 95 means
    /// 95 % success.
    /// </summary>
    public class VsanMountPrecheckNetworkConnectivity : DynamicData
    {
        /// <summary>
        /// get/set Host property.
        /// </summary>
        public  ManagedObjectReference Host { get; set; }
        /// <summary>
        /// get/set SmallPingTestSuccessPct property.
        /// </summary>
        public  int SmallPingTestSuccessPct { get; set; }
        /// <summary>
        /// get/set LargePingTestSuccessPct property.
        /// </summary>
        public  int LargePingTestSuccessPct { get; set; }
        /// <summary>
        /// get/set Status property.
        /// </summary>
        public  string Status { get; set; }
    }
}
