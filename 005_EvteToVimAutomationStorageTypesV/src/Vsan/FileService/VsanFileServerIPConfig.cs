/*
 * Read-only network settings for one file server: address, mask, gateway, FQDN and a primary flag.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    public interface VsanFileServerIPConfig
    {
        string Gateway
        {
            get;
        }

        /// <summary>
        /// Three-valued: true, false, or null when the flag is absent.
        /// </summary>
        System.Nullable<bool> IsPrimary
        {
            get;
        }

        string IpAddress
        {
            get;
        }

        string SubnetMask
        {
            get;
        }

        string Fqdn
        {
            get;
        }

    }
}
