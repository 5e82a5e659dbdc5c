namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// A single mount precheck item. Reason and IgnoreMessage are arrays of localizable messages
    /// that may be null.
    /// </summary>
    public class VsanMountPrecheckItem : DynamicData
    {
        /// <summary>
        /// get/set Type property.
        /// </summary>
        public  string Type { get; set; }
        /// <summary>
        /// get/set Description property.
        /// </summary>
        public  LocalizableMessage Description { get; set; }
        /// <summary>
        /// get/set Status property.
        /// </summary>
        public  string Status { get; set; }
        /// <summary>
        /// get/set Reason property.
        /// </summary>
        public  LocalizableMessage[] Reason { get; set; }
        /// <summary>
        /// get/set IgnoreMessage property.
        /// </summary>
        public  LocalizableMessage[] IgnoreMessage { get; set; }
    }
}
