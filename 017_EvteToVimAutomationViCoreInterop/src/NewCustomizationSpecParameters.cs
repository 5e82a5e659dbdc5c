/*
 * Adds no members and uses every base spec setting as they are.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class NewCustomizationSpecParameters : CustomizationSpecParametersBase
    {
    }
}
