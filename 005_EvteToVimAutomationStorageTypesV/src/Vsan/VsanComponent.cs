/*
 * Describes one vSAN component: its object, status, type, disks and cluster. Unlike most types
 * here, it derives from StorageObjectCore and declares Id itself.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanComponent : StorageObjectCore
    {
        string Id { get; }

        string Uuid { get; }

        VsanObject VsanObject { get; }

        VsanComponentStatus Status { get; }

        VsanComponentType Type { get; }

        VsanDisk VsanDisk { get; }

        VsanStoragePoolDisk VsanStoragePoolDisk { get; }

        Cluster Cluster { get; }
    }
}
