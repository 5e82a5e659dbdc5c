using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
    /// <summary>
    /// Template contract extended with the ids of the host and the folder that hold it.
    /// </summary>
    public interface TemplateInterop : InventoryItemInterop, Template
    {
        #region Public Properties

        /// <summary>
        /// Host UUID of the managed object
        /// </summary>
        string HostId { get; }

        /// <summary>
        /// Folder UUID of the managed object
        /// </summary>
        string FolderId { get; }

        #endregion
    }
}
