/*
 * Converts between strings, API enumerations and the module's own enumerations. TryParse checks a
 * string against the names of an enum type. The To* methods build on it to map API port binding
 * and private VLAN strings to module values, returning Unknown when a string matches no handled
 * name. ToApiEnum maps binding values back to the API form.
 */
using System;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Util
{
    using System;

    static class EnumUtil
    {
        public static Boolean TryParse<T>(string value, out T result, bool ignoreCase = false) where T : struct
        {
            result = default(T);

            // The struct constraint still admits non-enum value types such as int, so the enum
            // requirement is checked at run time.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("Template argument must be enum.");
            }

            try
            {
                // IsDefined compares the string with the enum's defined names. A null value makes
                // it throw, and the catch turns that into a false result.
                if (Enum.IsDefined(typeof(T), value))
                {
                    result = (T)Enum.Parse(typeof(T), value);
                    return true;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }

        public static DistributedPortGroupPortBinding ToDistributedPortGroupPortBinding(this string portgroupType)
        {
            DistributedVirtualPortgroupPortgroupType spgType;
            if (TryParse(portgroupType, out spgType, true))
            {
                switch (spgType)
                {
                    // Maps the API names to module names: ephemeral to Ephemeral, earlyBinding to
                    // Static and lateBinding to Dynamic.
                    case DistributedVirtualPortgroupPortgroupType.ephemeral:
                        return DistributedPortGroupPortBinding.Ephemeral;
                    case DistributedVirtualPortgroupPortgroupType.earlyBinding:
                        return DistributedPortGroupPortBinding.Static;
                    case DistributedVirtualPortgroupPortgroupType.lateBinding:
                        return DistributedPortGroupPortBinding.Dynamic;
                }
            }

            return DistributedPortGroupPortBinding.Unknown;
        }

        public static PrivateVlanType ToPrivateVlanType(string pvlanType)
        {
            EvtetoDistributedVirtualSwitchPvlanPortType spgType;
            if (TryParse(pvlanType, out spgType, true))
            {
                switch (spgType)
                {
                    // promiscuous, isolated and community map one to one; any other string yields
                    // PrivateVlanType.Unknown.
                    case EvtetoDistributedVirtualSwitchPvlanPortType.promiscuous:
                        return PrivateVlanType.Promiscuous;
                    case EvtetoDistributedVirtualSwitchPvlanPortType.isolated:
                        return PrivateVlanType.Isolated;
                    case EvtetoDistributedVirtualSwitchPvlanPortType.community:
                        return PrivateVlanType.Community;
                }
            }

            return PrivateVlanType.Unknown;
        }

        public static DistributedVirtualPortgroupPortgroupType ToApiEnum(this DistributedPortGroupPortBinding value)
        {
            switch (value)
            {
                case DistributedPortGroupPortBinding.Static:
                    return DistributedVirtualPortgroupPortgroupType.earlyBinding;

                case DistributedPortGroupPortBinding.Dynamic:
                    return DistributedVirtualPortgroupPortgroupType.lateBinding;

                case DistributedPortGroupPortBinding.Ephemeral:
                    return DistributedVirtualPortgroupPortgroupType.ephemeral;
            }

            // Unknown and any other value fall back to earlyBinding, the same result as Static.
            return DistributedVirtualPortgroupPortgroupType.earlyBinding;
        }

        public static EntityType ToVdsEntityType(string s)
        {
            EntityType value;
            if (TryParse(s, out value, ignoreCase: true))
            {
                return value;
            }

            // Unlike the other conversions, an unmatched name throws instead of returning an
            // Unknown value.
            throw new ArgumentException("Unknown vds entity type");
        }
    }
}
