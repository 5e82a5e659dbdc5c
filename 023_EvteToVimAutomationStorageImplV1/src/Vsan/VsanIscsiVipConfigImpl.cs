/*
 * Holds an iSCSI virtual IP setup: the enabled flag, IPv4 and IPv6 address, gateway and subnet,
 * the standard switch VLAN id and name, and the distributed switch uuid and port group. The
 * constructor fills every property, but unlike most result types here all setters are public, so
 * any holder can change the values later. No field is checked or parsed, so addresses stay plain
 * strings.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanIscsiVipConfigImpl : VsanIscsiVipConfigInterop, Types.V1.Vsan.VsanIscsiVipConfiguration
    {
        /// <summary>
        /// Six string parameters in a row (IPv4 then IPv6, each as address, gateway, subnet) can be
        /// swapped without a compile error. Note that gateway comes before subnet here, while the
        /// assignments and properties list subnet first.
        /// </summary>
        public VsanIscsiVipConfigImpl(
            System.Boolean iscsiVipEnabled,
            System.String iPv4Address,
            System.String iPv4Gateway,
            System.String iPv4Subnet,
            System.String iPv6Address,
            System.String iPv6Gateway,
            System.String iPv6Subnet,
            System.Nullable<System.Int32> vSwitchConfigVlanId ,
            System.String vSwitchConfigSwitchName,
            System.String dvSwitchUuid,
            System.String dvSwitchConfigPortGroup)
        {
            IPv4Address = iPv4Address;
            IPv6Address = iPv6Address;
            IPv4Subnet = iPv4Subnet;
            IPv6Subnet = iPv6Subnet;
            IPv6Gateway = iPv6Gateway;
            IPv4Gateway = iPv4Gateway;
            VSwitchConfigVlanId = vSwitchConfigVlanId;
            VSwitchConfigSwitchName = vSwitchConfigSwitchName;
            DVSwitchUuid = dvSwitchUuid;
            DVSwitchConfigPortGroup = dvSwitchConfigPortGroup;
            IscsiVipEnabled = iscsiVipEnabled;
        }
        public System.String IPv4Address { get; set; }

        public System.String IPv6Address { get; set; }

        public System.String IPv4Subnet { get; set; }

        public System.String IPv6Subnet { get; set; }

        public System.String IPv6Gateway { get; set; }

        public System.String IPv4Gateway { get; set; }

        /// <summary>
        /// Null means no VLAN id was given for the standard switch, as distinct from any numeric
        /// id.
        /// </summary>
        public System.Nullable<System.Int32> VSwitchConfigVlanId { get; set; }

        public System.String VSwitchConfigSwitchName { get; set; }

        public System.String DVSwitchUuid { get; set; }

        public System.String DVSwitchConfigPortGroup { get; set; }

        public System.Boolean IscsiVipEnabled { get; set; }
    }
}
