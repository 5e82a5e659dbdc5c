/*
 * Adds an OSCustomizationNicMapping object, held in Mapping, to the shared NIC mapping settings.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class SetOSCustomizationNicMappingParameters : OSCustomizationNicMappingParametersBase
    {
        public OSCustomizationNicMapping Mapping { get; set; }
    }
}
