/*
 * Read-only view of one vSAN Direct disk as a named storage object, tied to its host.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanDirectDisk : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject
    {
        Nullable<decimal> UsedCapacityGB
        {
            get;
        }

        string DevicePath
        {
            get;
        }

        /// <summary>
        /// IsSsd and IsLocalDisk are nullable, so each is true, false or null.
        /// </summary>
        Nullable<bool> IsSsd
        {
            get;
        }

        Nullable<bool> IsLocalDisk
        {
            get;
        }

        string ScsiDiskType
        {
            get;
        }

        /// <summary>
        /// An array, so a disk can report several operation states at once.
        /// </summary>
        string[] OperationState
        {
            get;
        }

        string DiskCanonicalName
        {
            get;
        }

        string Vendor
        {
            get;
        }

        string Model
        {
            get;
        }

        Nullable<int> BlockSize
        {
            get;
        }

        string MountAccessMode
        {
            get;
        }

        /// <summary>
        /// Mount state is split into separate nullable flags and reason strings for being
        /// inaccessible and for failing to mount.
        /// </summary>
        Nullable<bool> IsMounted
        {
            get;
        }

        Nullable<bool> IsMountAccessible
        {
            get;
        }

        string MountInaccessibleReason
        {
            get;
        }

        string MountPath
        {
            get;
        }

        string MountFailedReason
        {
            get;
        }

        VMHost Host
        {
            get;
        }

    }
}
