/*
 * Holds the settings for one network adapter mapping of a customization spec as settable
 * properties with no logic. IPv4 and IPv6 settings sit side by side.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class OSCustomizationNicMappingParametersBase
    {
        public string Mac { get; set; }

        /// <summary>
        /// Nullable, so an unset position stays distinct from position zero.
        /// </summary>
        public int? Position { get; set; }

        public OSCustomizationIPMode? IpConfiguration { get; set; }

        public string VcApplicationArgument { get; set; }

        public string IpAddress { get; set; }

        public string SubnetMask { get; set; }

        public string DefaultGateway { get; set; }

        public string AlternateGateway { get; set; }

        public string[] DnsServer { get; set; }

        public string[] Wins { get; set; }

        /// <summary>
        /// The IPv6 settings mirror the IPv4 ones. They use the same OSCustomizationIPMode enum but
        /// are set separately, so either family can be left unset.
        /// </summary>
        public OSCustomizationIPMode? Ipv6Configuration { get; set; }

        public int? Ipv6Prefix { get; set; }

        public string Ipv6Address { get; set; }

        public string Ipv6VcApplicationArgument { get; set; }
        
        public string Ipv6Gateway { get; set; }

        public string Ipv6AlternateGateway { get; set; }
    }
}
