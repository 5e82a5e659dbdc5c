/*
 * Maps VM IP customization specs between WSDL objects and view objects in both directions. A
 * top-level spec holds DNS suffixes, a host name and a list of per-NIC specs; each NIC spec holds
 * IPv4 and IPv6 address specs, which in turn wrap static address info. Two families use
 * inheritance: Windows NIC specs extend plain NIC specs, and IPv4 and IPv6 address info extend a
 * shared base. In both, the base writes its shared fields through ExtractToWsdl into an object the
 * subclass created, and each typed LoadFromWsdl overload reaches the checking override through
 * virtual dispatch. When loading, the runtime type of each WSDL NIC spec decides which view class
 * is built.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EvteTo.VimAutomation.Srm.Views.Utils;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmVmIpCustomizationIpCustomizationSpec : SrmObject, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec>
    {
        public string[] DnsSuffixes { get; set; }

        public string HostName { get; set; }

        public SrmVmIpCustomizationNicCustomizationSpec[] NicCustomizationSpecs { get; set; }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec wsdlObject,
                                 SrmClient client)
        {
            this.DnsSuffixes = wsdlObject.dnsSuffixes;
            this.HostName = wsdlObject.hostName;
            // NIC specs are not copied one to one; each is turned into a Windows or plain view
            // according to its runtime WSDL type.
            this.NicCustomizationSpecs = this.ExtractNicSpecs(wsdlObject, client);
        }

        /// <summary>
        /// Walks the WSDL array in order and converts each element through InvokeServer into the
        /// view class that IsWindowsNicSpec picks. Elements for which the converter returns null
        /// are dropped, so the result can be shorter than the input. The foreach needs
        /// nicCustomizationSpecs to be non-null.
        /// </summary>
        private SrmVmIpCustomizationNicCustomizationSpec[] ExtractNicSpecs(WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec wsdlObject, SrmClient client)
        {
            var result = new List<SrmVmIpCustomizationNicCustomizationSpec>();

            foreach (var wsdlSpec in wsdlObject.nicCustomizationSpecs)
            {
                // For example, an input of one Windows spec followed by one plain spec yields a
                // SrmVmIpCustomizationWindowsNicCustomizationSpec followed by a
                // SrmVmIpCustomizationNicCustomizationSpec.
                if (this.IsWindowsNicSpec(wsdlSpec))
                {
                    var windowsSpec = InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec, SrmVmIpCustomizationWindowsNicCustomizationSpec>(wsdlSpec, client);
                    if (windowsSpec != null)
                    {
                        result.Add(windowsSpec);
                    }
                }
                else
                {
                    var spec = InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec, SrmVmIpCustomizationNicCustomizationSpec>(wsdlSpec, client);
                    if (spec != null)
                    {
                        result.Add(spec);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// The string arrays are assigned as the same references, while the NIC specs go through
        /// Convert.ToWsdl.
        /// </summary>
        internal WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpCustomizationSpec
            {
                dnsSuffixes            = this.DnsSuffixes,
                hostName               = this.HostName,
                nicCustomizationSpecs  = Convert.ToWsdl(this.NicCustomizationSpecs)
            };

            return result;
        }

        /// <summary>
        /// This is a runtime type test, so any subclass of the Windows WSDL type also counts as
        /// Windows.
        /// </summary>
        private bool IsWindowsNicSpec(WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec wsdlSpec)
        {
            if (wsdlSpec is WsdlTypes.SrmVmIpCustomizationWindowsNicCustomizationSpec)
            {
                return true;
            }

            return false;
        }
    }

    public class SrmVmIpCustomizationNicCustomizationSpec : SrmObject, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec>
    {
        public Int32 DeviceId { get; set; }

        public string[] DnsServerList { get; set; }

        public SrmVmIpCustomizationIpV4AddressSpec[] IpV4AddressSpecs { get; set; }

        public SrmVmIpCustomizationIpV6AddressSpec[] IpV6AddressSpecs { get; set; }

        /// <summary>
        /// Virtual so that a call through this base signature on a Windows view runs the override,
        /// which calls this method and then adds the Windows-only fields.
        /// </summary>
        public virtual void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec wsdlObject,
                                 SrmClient client)
        {
            this.DeviceId = wsdlObject.deviceId;
            this.DnsServerList = wsdlObject.dnsServerList;
            // Address spec lists are converted element by element through InvokeServer, and a null
            // converter result stays a null array.
            this.IpV4AddressSpecs = InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec, SrmVmIpCustomizationIpV4AddressSpec>(wsdlObject.ipV4AddressSpecs, client)?.ToArray();
            this.IpV6AddressSpecs = InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec, SrmVmIpCustomizationIpV6AddressSpec>(wsdlObject.ipV6AddressSpecs, client)?.ToArray();
        }

        /// <summary>
        /// Writes the shared NIC fields into an object the caller has already created. This lets
        /// the Windows subclass fill a Windows WSDL object with the same base fields before adding
        /// its own.
        /// </summary>
        internal void ExtractToWsdl(WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec result)
        {
            result.deviceId = this.DeviceId;
            result.dnsServerList = this.DnsServerList;
            result.ipV4AddressSpecs = Convert.ToWsdl(this.IpV4AddressSpecs);
            result.ipV6AddressSpecs = Convert.ToWsdl(this.IpV6AddressSpecs);
        }

        /// <summary>
        /// Virtual so that when a NIC spec array holding Windows views is converted element by
        /// element through the base type, it produces Windows WSDL objects.
        /// </summary>
        internal virtual WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec();
            this.ExtractToWsdl(result);

            return result;
        }
    }

    public class SrmVmIpCustomizationWindowsNicCustomizationSpec : SrmVmIpCustomizationNicCustomizationSpec, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationWindowsNicCustomizationSpec>
    {
        public string   DomainName { get; set; }

        public string   NetBios { get; set; }

        public string[] Wins { get; set; }

        /// <summary>
        /// Casting this to the base type makes the compiler pick the base-signature overload, and
        /// virtual dispatch then lands in the override below. Without the cast, the call would
        /// resolve to this same method and recurse without end.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationWindowsNicCustomizationSpec wsdlObject,
                                         SrmClient                     client)
        {
            ((SrmVmIpCustomizationNicCustomizationSpec)this).LoadFromWsdl(wsdlObject, client);
        }

        public override void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec wsdlObject,
                                 SrmClient client)
        {
            // The as test rejects any object that is not the Windows WSDL type, including null,
            // with an ArgumentException naming the runtime type or the word null. Base fields are
            // loaded only after the check passes, so a rejected call leaves this view unchanged.
            var windowsSpec = wsdlObject as WsdlTypes.SrmVmIpCustomizationWindowsNicCustomizationSpec;
            if (windowsSpec != null)
            {
                base.LoadFromWsdl(wsdlObject, client);
                this.DomainName                   = windowsSpec.domainName;
                this.NetBios                      = windowsSpec.netBios;
                this.Wins                         = windowsSpec.wins;
            }
            else
            {
                throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " +
                                            (wsdlObject?.GetType().FullName ?? "null"));
            }
        }

        /// <summary>
        /// Creates the Windows WSDL type so the result keeps its Windows fields when returned
        /// through the base type. ExtractToWsdl fills the shared fields first.
        /// </summary>
        internal override WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationWindowsNicCustomizationSpec();
            this.ExtractToWsdl(result);
            result.domainName                   = this.DomainName;
            result.netBios                      = this.NetBios;
            result.wins                         = this.Wins;

            return result;
        }
    }

    /// <summary>
    /// Holds the address fields shared by the IPv4 and IPv6 info types. ExtractToWsdl lets each
    /// subclass write these fields into its own WSDL type.
    /// </summary>
    public class SrmVmIpCustomizationIpAddressInfo : SrmObject, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpAddressInfo>
    {
        public string Address { get; set; }

        public string[] Gateways { get; set; }

        /// <summary>
        /// Virtual so that the IPv4 and IPv6 subclasses can check the WSDL runtime type, call this
        /// method, and then add their own field.
        /// </summary>
        public virtual void LoadFromWsdl(WsdlTypes.SrmVmIpCustomizationIpAddressInfo wsdlObject, SrmClient client)
        {
            this.Address = wsdlObject.address;
            this.Gateways = wsdlObject.gateways;
        }

        internal void ExtractToWsdl(WsdlTypes.SrmVmIpCustomizationIpAddressInfo result)
        {
            result.address = Address;
            result.gateways = Gateways;
        }

        internal WsdlTypes.SrmVmIpCustomizationIpAddressInfo ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpAddressInfo();
            this.ExtractToWsdl(result);

            return result;
        }
    }

    public class SrmVmIpCustomizationIpV4AddressInfo : SrmVmIpCustomizationIpAddressInfo, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo>
    {
        public string SubnetMask { get; set; }

        /// <summary>
        /// Accepts the base WSDL type but requires the IPv4 subtype. Anything else, including null,
        /// throws ArgumentException before any field is set.
        /// </summary>
        public override void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpAddressInfo wsdlObject,
                                 SrmClient client)
        {
            var v4Info = wsdlObject as WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo;
            if (v4Info != null)
            {
                base.LoadFromWsdl(wsdlObject, client);
                this.SubnetMask = v4Info.subnetMask;
            }
            else
            {
                throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
            }
        }

        /// <summary>
        /// The cast routes this typed call to the override above through the base signature, the
        /// same pattern as the Windows NIC spec; without it, the call would resolve back to this
        /// method.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo wsdlObject,
                                 SrmClient client)
        {
            ((SrmVmIpCustomizationIpAddressInfo)this).LoadFromWsdl(wsdlObject, client);
        }

        /// <summary>
        /// Creates the IPv4 WSDL type, fills address and gateways through the base ExtractToWsdl,
        /// then adds the subnet mask.
        /// </summary>
        internal WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo();
            this.ExtractToWsdl(result);
            result.subnetMask = this.SubnetMask;

            return result;
        }
    }

    public class SrmVmIpCustomizationIpV6AddressInfo : SrmVmIpCustomizationIpAddressInfo, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo>
    {
        /// <summary>
        /// Copied as a plain int with no range check, so any value the WSDL holds, such as 64,
        /// passes through unchanged.
        /// </summary>
        public Int32 SubnetPrefixLength { get; set; }

        /// <summary>
        /// Applies the same check as the IPv4 override, but requires the IPv6 WSDL subtype.
        /// </summary>
        public override void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpAddressInfo wsdlObject,
                                 SrmClient client)
        {
            var v6Info = wsdlObject as WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo;
            if (v6Info != null)
            {
                base.LoadFromWsdl(wsdlObject, client);
                this.SubnetPrefixLength = v6Info.subnetPrefixLength;
            }
            else
            {
                throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
            }
        }

        /// <summary>
        /// The cast sends this call to the checking override above instead of back into this
        /// overload.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo wsdlObject,
                                 SrmClient client)
        {
            ((SrmVmIpCustomizationIpAddressInfo)this).LoadFromWsdl(wsdlObject, client);
        }

        /// <summary>
        /// Creates the IPv6 WSDL type, fills the shared fields through ExtractToWsdl, then adds the
        /// prefix length.
        /// </summary>
        internal WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo();
            this.ExtractToWsdl(result);
            result.subnetPrefixLength = this.SubnetPrefixLength;

            return result;
        }
    }
    public class SrmVmIpCustomizationIpV4AddressSpec : SrmObject, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec>
    {
        public SrmVmIpCustomizationIpV4AddressInfo StaticAddressInfo { get; set; }
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec wsdlObject,
                                 SrmClient client)
        {
            // Converted into an IPv4 info view through InvokeServer, with the same client passed
            // down.
            this.StaticAddressInfo = InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo, SrmVmIpCustomizationIpV4AddressInfo>(wsdlObject.staticAddressInfo, client);
        }

        /// <summary>
        /// The reverse direction hands the info view to Convert.ToWsdl and wraps the result in a
        /// new WSDL address spec.
        /// </summary>
        internal WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec
            {
                staticAddressInfo = Convert.ToWsdl(this.StaticAddressInfo)
            };

            return result;
        }
    }

    public class SrmVmIpCustomizationIpV6AddressSpec : SrmObject, MapsToWsdl<WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec>
    {
        public SrmVmIpCustomizationIpV6AddressInfo StaticAddressInfo { get; set; }
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec wsdlObject,
                                 SrmClient client)
        {
            // Mirrors the IPv4 address spec, using the IPv6 info types in both directions.
            this.StaticAddressInfo = InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo, SrmVmIpCustomizationIpV6AddressInfo>(wsdlObject.staticAddressInfo, client);
        }

        internal WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec ToWsdl()
        {
            var result = new WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec
            {
                staticAddressInfo = Convert.ToWsdl(this.StaticAddressInfo)
            };

            return result;
        }
    }
}
