using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    /// <summary>
    /// Hides the base interface of the same name. GetClient returns the ViCore client type.
    /// </summary>
    public interface VIObjectCoreInterop: EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop
    {
        /// <summary>
        /// Method for retrieving the VIAutomation client that has access to the entity represented by that object.
        /// </summary>
        /// <returns>The VIAutomation client.</returns>
        VIAutomation GetClient();
    }
}
