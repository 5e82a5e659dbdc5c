/*
 * Read-only view of one snapshot of a file share as a named storage object, with a nullable
 * creation time and used capacity.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    public interface VsanFileShareSnapshot : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject
    {
        VsanFileShare FileShare
        {
            get;
        }

        System.Nullable<System.DateTime> CreationTime
        {
            get;
        }

        /// <summary>
        /// Gigabytes, nullable; FileShare links back to the share it was taken from.
        /// </summary>
        System.Nullable<decimal> UsedCapacityGB
        {
            get;
        }

    }
}
