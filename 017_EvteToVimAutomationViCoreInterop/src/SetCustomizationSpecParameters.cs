/*
 * Adds Id and Uid string properties to the shared spec settings.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class SetCustomizationSpecParameters : CustomizationSpecParametersBase
    {
        public string Id { get; set; }

        public string Uid { get; set; }
    }
}
