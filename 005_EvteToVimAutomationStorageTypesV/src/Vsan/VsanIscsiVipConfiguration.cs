/*
 * iSCSI virtual IP settings: IPv4 and IPv6 address, subnet and gateway, switch details and an
 * enabled flag. Every property has a setter, unlike the other interfaces here, so callers can fill
 * in or change a configuration.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanIscsiVipConfiguration
    {
        string IPv4Address
        {
            get;
            set;
        }

        string IPv6Address
        {
            get;
            set;
        }

        string IPv4Subnet
        {
            get;
            set;
        }

        string IPv6Subnet
        {
            get;
            set;
        }

        string IPv6Gateway
        {
            get;
            set;
        }

        string IPv4Gateway
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so the VLAN can be left unset.
        /// </summary>
        System.Nullable<int> VSwitchConfigVlanId
        {
            get;
            set;
        }

        string VSwitchConfigSwitchName
        {
            get;
            set;
        }

        /// <summary>
        /// Distributed switch settings sit beside the standard switch name and VLAN.
        /// </summary>
        string DVSwitchUuid
        {
            get;
            set;
        }

        string DVSwitchConfigPortGroup
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so it is always true or false.
        /// </summary>
        bool IscsiVipEnabled
        {
            get;
            set;
        }

    }
}
