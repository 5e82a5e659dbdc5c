namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Diagnostic statistics grouped by target. The stats array may be null.
    /// </summary>
    public class VsanIODiagnosticsTargetStats : DynamicData
    {
        /// <summary>
        /// get/set Target property.
        /// </summary>
        public  VsanIODiagnosticsTarget Target { get; set; }
        /// <summary>
        /// get/set ObjectsIODiagnosticsStats property.
        /// </summary>
        public  VsanIODiagnosticsStats[] ObjectsIODiagnosticsStats { get; set; }
    }
}
