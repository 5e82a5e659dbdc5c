/*
 * Adds an OSCustomizationSpecInterop Spec reference to the shared NIC mapping settings.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class NewOSCustomizationNicMappingParameters : OSCustomizationNicMappingParametersBase
    {
        public OSCustomizationSpecInterop Spec { get; set; }
    }
}
