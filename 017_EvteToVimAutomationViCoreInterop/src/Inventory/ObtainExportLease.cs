/*
 * Single-method contract that returns an export lease as a raw ManagedObjectReference.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
    public interface ObtainExportLease : VIObjectInterop
    {
        #region Public methods
        ManagedObjectReference ObtainExportLease();
        #endregion
    }
}
