namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Per-host create-VM test result. Fault is set when the test fails.
    /// </summary>
    public class VsanHostCreateVmHealthTestResult : DynamicData
    {
        /// <summary>
        /// get/set Hostname property.
        /// </summary>
        public  string Hostname { get; set; }
        /// <summary>
        /// get/set State property.
        /// </summary>
        public  string State { get; set; }
        /// <summary>
        /// get/set Fault property.
        /// </summary>
        public  LocalizedMethodFault Fault { get; set; }
    }
}
