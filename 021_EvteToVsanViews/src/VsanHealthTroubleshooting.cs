namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Diagnostic steps and remediations, both made of health actions.
    /// </summary>
    public class VsanHealthTroubleshooting : DynamicData
    {
        /// <summary>
        /// get/set DiagnosticSteps property.
        /// </summary>
        public  VsanHealthActionBase[] DiagnosticSteps { get; set; }
        /// <summary>
        /// get/set Remediations property.
        /// </summary>
        public  VsanHealthActionBase[] Remediations { get; set; }
    }
}
