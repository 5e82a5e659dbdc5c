/*
 * Static bool checks for cmdlet arguments: IP addresses by family, dotted IPv4 subnet masks,
 * whether a gateway and an address share a subnet, and host names in FQDN form. IsValidSubmask
 * lets int.Parse throw on a non-numeric part.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Storage.Commands.Util
{
    class CmdletParamValidateHelper
    {
        /// <summary>
        /// Check valid IP data 
        /// </summary>
        /// <param name="ipString">1 valid IP data</param>
        /// <param name="isIpv6">isIpv6</param>
        /// <returns></returns>
        internal static bool IsValidIpData(string ipString, bool isIpv6)
        {
            string[] reg = { @"^",
                             @"([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])\.",
                             @"([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])\.",
                             @"([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])\.",
                             @"([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])",
                             @"$" };

            // Check ip data format
            string ipv6value = ipString.Trim();
            bool isv4Valid = Regex.IsMatch(ipString, string.Join(string.Empty, reg));
            // For IPv4 the regex must match. For IPv6 its result is ignored, and only TryParse and
            // the family check decide.
            if ((!isIpv6) && (!isv4Valid))
            {
                return false;
            }

            // Check ip's length and content
            IPAddress ip;
            if (!IPAddress.TryParse(ipv6value, out ip))
            {
                return false;
            }

            switch (ip.AddressFamily)
            {
                case System.Net.Sockets.AddressFamily.InterNetwork: return !isIpv6;
                case System.Net.Sockets.AddressFamily.InterNetworkV6: return isIpv6;
                default: return false;
            }
        }

        /// <summary>
        /// Check valid IP Subnet
        /// </summary>
        /// <param name="subnetMask">valid IP Subnet</param>
        /// <param name="gataway">gataway</param>
        /// <param name="ip">ip</param>
        /// <returns></returns>
        internal static bool ValidSubnet(string subnetMask, string gataway, string ip)
        {
            IPAddress s;
            IPAddress.TryParse(subnetMask.Trim(), out s);
            // Reversing the network-order bytes makes the first octet the high byte for ToUInt32
            // on little-endian machines.
            uint subnet = BitConverter.ToUInt32(s.GetAddressBytes().Reverse().ToArray(), 0);

            IPAddress psgt;
            IPAddress.TryParse(gataway.Trim(), out psgt);
            uint gt = BitConverter.ToUInt32(psgt.GetAddressBytes().Reverse().ToArray(), 0);

            IPAddress addr;
            IPAddress.TryParse(ip.Trim(), out addr);
            uint ipValue = BitConverter.ToUInt32(addr.GetAddressBytes().Reverse().ToArray(), 0);

            return (subnet & gt) == (subnet & ipValue);
        }

        /// <summary>
        /// Check valid Subnet data
        /// </summary>
        /// <param name="subnetMask">valid Subnet data</param>
        /// <param name="isIpv6">is IPv6</param>
        /// <returns></returns>
        internal static bool IsValidSubmask(string subnetMask, bool IsIpv6)
        {
            int remainder = 255;
            int[] modleArray = { 0, 128, 192, 224, 240, 248, 252, 254 };

            // Empty segments are dropped before counting. The mask then needs exactly four parts
            // and a non-zero first octet.
            var maskList = subnetMask.Split('.').ToList().Where(c => c != "").Select(int.Parse).ToList();

            if ((maskList.Count() != 4) || (maskList.ToArray()[0] == 0))
            {
                return false;
            }

            int i = 0;
            foreach (var item in maskList)
            {
                if (item != (int)remainder)
                {
                    break;
                }
                i++;
            }
            if (i == maskList.Count())
            {
                return true;
            }
            if (modleArray.ToList().IndexOf(maskList[i]) == -1)
            {
                return false;
            }

            i++;
            for (int j = i; j < maskList.Count(); j++)
            {
                if (maskList[j] != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check valid FQDN 
        /// </summary>
        /// <param name="fqdn"></param>
        /// <returns></returns>
        internal static bool IsValidFqdn(string fqdn)
        {
            // Total length must be 4–253 characters. Each label is at most 63 letters, digits or
            // hyphens and may not start or end with a hyphen. The last label is 2–63 letters, so
            // a.bc matches and localhost does not.
            Regex reg = new System.Text.RegularExpressions.Regex(@"(?=^.{4,253}$)(^((?!-)[a-zA-Z0-9-]{0,62}[a-zA-Z0-9]\.)+[a-zA-Z]{2,63}$)");

            if (reg.IsMatch(fqdn))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
