/*
 * One network access rule on a share: an IP set or subnet, its access level, and an optional
 * root-squash flag.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    public interface VsanFileShareNetworkPermission
    {
        System.Nullable<bool> AllowSquashRoot
        {
            get;
        }

        string IPSetOrSubnet
        {
            get;
        }

        /// <summary>
        /// Typed by VsanFileShareAccessType, whose FILESHARE_ACCESSTYPE_* aliases carry the same
        /// values as its short names.
        /// </summary>
        VsanFileShareAccessType VsanFileShareAccessPermission
        {
            get;
        }

    }
}
