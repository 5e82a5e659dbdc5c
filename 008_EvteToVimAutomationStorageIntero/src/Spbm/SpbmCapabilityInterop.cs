using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Spbm
{
    /// <summary>
    /// Storage policy capability contract. Both ids are methods rather than properties, so
    /// implementations may compute them on each call instead of holding stored values.
    /// </summary>
    public interface SpbmCapabilityInterop : StorageObjectInterop, EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmCapability
    {
        /// <summary>
        /// The capability id.
        /// </summary>
        /// <returns>The capability id.</returns>.
        string CapabilityId();

        /// <summary>
        /// The property id.
        /// </summary>
        /// <returns>The property id.</returns>.
        string PropertyId();
    }
}
