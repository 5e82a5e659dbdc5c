namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Action driven by data. Enabled is a plain bool, and Parameters may be null.
    /// </summary>
    public class VsanDataDrivenAPIAction : DynamicData
    {
        /// <summary>
        /// get/set ActionId property.
        /// </summary>
        public  string ActionId { get; set; }
        /// <summary>
        /// get/set ActionLabel property.
        /// </summary>
        public  LocalizableMessage ActionLabel { get; set; }
        /// <summary>
        /// get/set ActionDescription property.
        /// </summary>
        public  LocalizableMessage ActionDescription { get; set; }
        /// <summary>
        /// get/set Enabled property.
        /// </summary>
        public  bool Enabled { get; set; }
        /// <summary>
        /// get/set Parameters property.
        /// </summary>
        public  KeyValue[] Parameters { get; set; }
    }
}
