namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Fault domain spec extended with an Operation string.
    /// </summary>
    public class VsanFaultDomainUpdateSpec : VimClusterVsanFaultDomainSpec
    {
        /// <summary>
        /// get/set Operation property.
        /// </summary>
        public  string Operation { get; set; }
    }
}
