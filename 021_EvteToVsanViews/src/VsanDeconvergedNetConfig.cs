namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Enabled is a plain bool, so it defaults to false.
    /// </summary>
    public class VsanDeconvergedNetConfig : DynamicData
    {
        /// <summary>
        /// get/set Enabled property.
        /// </summary>
        public  bool Enabled { get; set; }
    }
}
