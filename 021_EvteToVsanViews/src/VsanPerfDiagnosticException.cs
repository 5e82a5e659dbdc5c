namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Exception raised by performance diagnostics, with an id, message, details and a URL.
    /// </summary>
    public class VsanPerfDiagnosticException : DynamicData
    {
        /// <summary>
        /// get/set ExceptionId property.
        /// </summary>
        public  string ExceptionId { get; set; }
        /// <summary>
        /// get/set ExceptionMessage property.
        /// </summary>
        public  string ExceptionMessage { get; set; }
        /// <summary>
        /// get/set ExceptionDetails property.
        /// </summary>
        public  string ExceptionDetails { get; set; }
        /// <summary>
        /// get/set ExceptionUrl property.
        /// </summary>
        public  string ExceptionUrl { get; set; }
    }
}
