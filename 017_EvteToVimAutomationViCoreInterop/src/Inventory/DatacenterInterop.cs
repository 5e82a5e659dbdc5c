/*
 * Datacenter contract that returns its host and VM folders as FolderInterop objects but gives the
 * datastore folder only as a string id.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
    public interface DatacenterInterop : FolderContainerInterop, InventoryItemInterop, Datacenter
    {
        #region Public Methods
        FolderInterop GetHostFolder();

        FolderInterop GetVmFolder();
        #endregion

        #region Public Properties
        string DatastoreFolderId { get; }
        #endregion
    }
}
