#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Params used to retrieve each collector property
    /// </summary>
    public class VsanMassCollectorPropertyParams : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Names one collector property together with its key-value parameters.
        /// </summary>
        public string PropertyName { get; set; }
        public EvteTo.Vim.KeyAnyValue[] PropertyParams { get; set; }
    }
}
