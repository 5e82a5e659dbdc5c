/*
 * Holds the settings of a guest operating-system customization spec as plain settable properties
 * with no logic of their own. Two subclasses in this document reuse them: one as is, one with
 * added identifiers. Nullable value types such as int?, bool? and the enum properties let a caller
 * leave an option unset, which differs from false or zero.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public class CustomizationSpecParametersBase
    {
        public string Name { get; set; }

        public string AdminPassword { get; set; }

        public int? AutoLogonCount { get; set; }

        public bool? ChangeSid { get; set; }

        public bool? DeleteAccounts { get; set; }
        
        public string Description { get; set; }

        /// <summary>
        /// DNS servers and suffixes are arrays, so several entries can be given; an empty array
        /// differs from null.
        /// </summary>
        public string[] DnsServer { get; set; }

        public string[] DnsSuffix { get; set; }

        public string Domain { get; set; }

        public string DomainAdminUsername { get; set; }

        public string DomainAdminPassword { get; set; }

        public string FullName { get; set; }

        public string[] GuiRunOnce { get; set; }

        public string NamingPrefix { get; set; }
        
        public NamingScheme? NamingScheme { get; set; }

        public string OrgName { get; set; }

        public OSType? OsType { get; set; }

        public string ProductKey { get; set; }

        public string TimeZone { get; set; }

        public string Workgroup { get; set; }

        public LicenseMode? LicenseMode { get; set; }
        
        public int? LicenseMaxConnections { get; set; }

        /// <summary>
        /// Carries a VIAutomation object alongside the settings rather than a plain value.
        /// </summary>
        public VIAutomation Client { get; set; }

        public string CustomizationScript { get; set; }

        public OSCustomizationSpecType? Type { get; set; }
    }
}
