/*
 * Describes an I/O filter as a storage object: vendor, version, description, a non-nullable
 * release date and its inventory Cluster.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.IoFilter
{
    public interface VAIOFilter: StorageObject
    {
        string Vendor { get; }

        string Version { get; }

        string Description { get; }

        DateTime ReleaseDate { get; }

        EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster Cluster { get; }
    }
}
