using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
    /// <summary>
    /// Host contract extended with the version of the API the host reports.
    /// </summary>
    public interface VMHostInterop : VIContainerInterop, InventoryItemInterop, VMHost
    {
        #region Public Properties

        /// <summary>
        /// Product API version of the VMHost
        /// </summary>
        string ApiVersion { get; }

        #endregion
    }
}
