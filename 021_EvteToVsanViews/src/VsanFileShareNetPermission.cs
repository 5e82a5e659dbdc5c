namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Network access rule for a file share. Ips and Permissions are free strings, and AllowRoot,
    /// when null, means not specified.
    /// </summary>
    public class VsanFileShareNetPermission : DynamicData
    {
        /// <summary>
        /// get/set Ips property.
        /// </summary>
        public  string Ips { get; set; }
        /// <summary>
        /// get/set Permissions property.
        /// </summary>
        public  string Permissions { get; set; }
        /// <summary>
        /// get/set AllowRoot property.
        /// </summary>
        public  System.Nullable<bool> AllowRoot { get; set; }
    }
}
