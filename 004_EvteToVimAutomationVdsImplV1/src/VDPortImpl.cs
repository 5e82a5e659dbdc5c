/*
 * Represents one port of a distributed virtual switch as a mostly fixed record built from the
 * values passed to the constructor, plus two values resolved on demand. ProxyHost and
 * ConnectedEntity each query the server through Client.VIClient only on their first read and then
 * cache the result. Each is guarded by a flag that is set in a finally block, so a lookup is
 * attempted at most once even when it throws. The ToString text is built once in the constructor
 * from Key and either the name or the description.
 */
using System;
using System.Linq;
using EvteTo.VimAutomation.Vds.Types.V1;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using EvteTo.VimAutomation.ViCore.Types.V1;
using Sdk = EvteTo.VimAutomation.Sdk;
using Impl = EvteTo.VimAutomation.Vds.Impl;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using ViCoreInventoryInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using ViCoreVdsInterop = EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using ViCoreVmHostInterop = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using VDSStrings = EvteTo.VimAutomation.Vds.Impl.Resources.Strings;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    /// <summary>
    /// Port object handed out through VDPortInterop; the base constructor receives the port id, its
    /// name, the "DistributedPort" key and the switch's Uid.
    /// </summary>
    internal class VDPortImpl : VDObjectImpl, VDPortInterop
    {
        #region Fields

        private readonly object _extensionData;
        /// <summary>
        /// Host id kept as a string and only turned into a VMHost by the ProxyHost getter.
        /// </summary>
        private readonly string _proxyHostId;
        private ViCore.Types.V1.Inventory.VMHost _proxyHost;
        private bool _proxyHostInitialized;
        /// <summary>
        /// Raw connectee record from the server; only InitializeConnectedEntity reads it, and null
        /// means the port has nothing connected.
        /// </summary>
        private readonly DistributedVirtualSwitchPortConnectee _connectee;
        private Sdk.Types.V1.VIObjectCore _connectedEntity;
        /// <summary>
        /// Set once ConnectedEntity has tried to resolve, whether or not that succeeded;
        /// _proxyHostInitialized plays the same role for ProxyHost.
        /// </summary>
        private bool _connectedEntityInitialized;
        private string _toString;

        #endregion

        /// <param name="id">PUID of the port.</param>
        public VDPortImpl(string name, VDSwitch @switch,
                          VDPortgroup portgroup,
                          string proxyHostId,
                          DistributedVirtualSwitchPortConnectee connectedEntity,
                          VlanConfiguration vlan, string macAddress, bool? isLinkUp,
                          bool isBlockedInherited, bool isBlocked, string description,
                          string key, object extensionData, string id)
            : base(id, name, "DistributedPort", @switch.Uid)
        {
            _name = name;
            Switch = @switch;
            Portgroup = portgroup;
            _proxyHostId = proxyHostId;
            _connectee = connectedEntity;
            VlanConfiguration = vlan;
            MacAddress = macAddress;
            IsLinkUp = isLinkUp;
            IsBlockedInherited = isBlockedInherited;
            IsBlocked = isBlocked;
            Description = description;
            Key = key;
            _extensionData = extensionData;

            // The display text is fixed here. Key "12" with name "uplink1" gives "12 (uplink1)";
            // with an empty name and description "trunk" it gives "12 (trunk)"; with both empty it
            // is just "12". A description is ignored whenever a name is present, and later changes
            // to Key or Description through their setters do not alter this text.
            _toString = Key;
            if (!string.IsNullOrEmpty(name))
            {
                _toString = _toString + " (" + name + ")";
            }
            else
            {
                if (!string.IsNullOrEmpty(description))
                {
                    _toString = _toString + " (" + description + ")";
                }
            }
        }


        #region VDPort interface members

        public object ExtensionData
        {
            get { return _extensionData; }
        }

        public void LockUpdates()
        {
            // No-op
        }

        public void UnlockUpdates()
        {
            // No-op
        }

        public string Key { get; set; }

        public string Description { get; set; }


        public bool IsBlocked { get; set; }

        public bool IsBlockedInherited { get; set; }

        public bool? IsLinkUp { get; set; }

        public string MacAddress { get; set; }

        public VlanConfiguration VlanConfiguration { get; set; }

        public Sdk.Types.V1.VIObjectCore ConnectedEntity
        {
            get
            {
                // Resolution runs on the first read only. Because the flag is set in finally, an
                // exception from the lookup reaches that first caller, and every later read
                // returns whatever _connectedEntity holds, usually null, without querying again.
                if (!_connectedEntityInitialized)
                {
                    try
                    {
                        InitializeConnectedEntity();
                    }
                    finally
                    {
                        _connectedEntityInitialized = true;
                    }
                }
                return _connectedEntity;
            }
            internal set { _connectedEntity = value; }
        }

        private void InitializeConnectedEntity()
        {
            // A port with no connectee leaves ConnectedEntity null.
            if (_connectee == null)
            {
                return;
            }

            // The server's type string is matched case-insensitively, so "PNIC" and "pnic" both
            // select pnic. A string that names no member makes Enum.Parse throw ArgumentException,
            // while a parsed member with no case below reaches the default branch.
            DistributedVirtualSwitchPortConnecteeConnecteeType connecteeType =
                (DistributedVirtualSwitchPortConnecteeConnecteeType) Enum.Parse(
                    typeof (DistributedVirtualSwitchPortConnecteeConnecteeType), _connectee.Type, true);

            switch (connecteeType)
            {
                case DistributedVirtualSwitchPortConnecteeConnecteeType.pnic:
                    // The connectee reference is converted to a string id and loaded as a host.
                    // The pnic, hostConsoleVnic and hostVmkVnic cases follow the same steps and
                    // differ only in which of the three boolean arguments is true: the first here,
                    // the second and the third in the later cases. The adapter list is filtered to
                    // the single NicKey and its first element taken, so an empty result throws
                    // instead of yielding null.
                    ViCoreVmHostInterop vm = 
                        Client.VIClient.MoService.GetMoById<ViCoreVmHostInterop>(MoHelper.ConvertToStringId(_connectee.ConnectedEntity), true);

                    _connectedEntity = Client.VIClient.VirtualNetworkService.GetVMHostNetworkAdapter(vm,
                                                                                               true,
                                                                                               false,
                                                                                               false,
                                                                                               new[]
                                                                                                        {
                                                                                                            _connectee.
                                                                                                                NicKey
                                                                                                        },
                                                                                               null)[0];
                    break;

                case DistributedVirtualSwitchPortConnecteeConnecteeType.vmVnic:
                    // For a virtual machine, the NicKey is first mapped to a device id; then every
                    // network adapter of that VM is fetched and searched for that id.
                    ViCoreInventoryInterop.VirtualMachineInterop guestVm =
                        Client.VIClient.MoService.GetMoById<ViCoreInventoryInterop.VirtualMachineInterop>(MoHelper.ConvertToStringId(_connectee.ConnectedEntity), true);

                    string nicId = Client.VIClient.VirtualDeviceService.GetDeviceId(guestVm.Id, _connectee.NicKey);

                    ViCoreVdsInterop.NetworkAdapterInterop[] nics =
                        Client.VIClient.VirtualDeviceService.GetVirtualNetworkAdapter(
                            new[] {guestVm.Uid}, null, (string[]) null, (string[]) null).ToArray();

                    // Array.Find returns null when no adapter has the id, so in this case a
                    // missing NIC leaves ConnectedEntity null rather than throwing.
                    ViCoreVdsInterop.NetworkAdapterInterop nic = Array.Find(nics,
                        adapter => adapter.Id == nicId);

                    this._connectedEntity = nic;
                    break;

                case DistributedVirtualSwitchPortConnecteeConnecteeType.hostConsoleVnic:
                    // Same lookup as the pnic case, with only the second boolean argument true.
                    ViCoreVmHostInterop vmd = 
                        Client.VIClient.MoService.GetMoById<ViCoreVmHostInterop>(MoHelper.ConvertToStringId(_connectee.ConnectedEntity), true);
                    
                    _connectedEntity = Client.VIClient.VirtualNetworkService.GetVMHostNetworkAdapter(vmd,
                                                                                               false,
                                                                                               true,
                                                                                               false,
                                                                                               new[]
                                                                                                        {
                                                                                                            _connectee.
                                                                                                                NicKey
                                                                                                        },
                                                                                               null)[0];
                    break;

                case DistributedVirtualSwitchPortConnecteeConnecteeType.hostVmkVnic:
                    // Same lookup again, with only the third boolean argument true.
                    ViCoreVmHostInterop viHost = 
                        Client.VIClient.MoService.GetMoById<ViCoreVmHostInterop>(MoHelper.ConvertToStringId(_connectee.ConnectedEntity), true);

                    _connectedEntity = Client.VIClient.VirtualNetworkService.GetVMHostNetworkAdapter(viHost,
                                                                                               false,
                                                                                               false,
                                                                                               true,
                                                                                               new[]
                                                                                                        {
                                                                                                            _connectee.
                                                                                                                NicKey
                                                                                                        },
                                                                                               null)[0];
                    break;

                default:
                    // Reached only for a member that parsed but has no case above; the exception
                    // also ends the single resolution attempt, so ConnectedEntity reads null
                    // afterwards.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public ViCore.Types.V1.Inventory.VMHost ProxyHost
        {
            get
            {
                if (!_proxyHostInitialized)
                {
                    try
                    {
                        // The stored host id is looked up through the inventory service and the
                        // first result kept; an empty result makes the index throw. As with
                        // ConnectedEntity, the finally block means a failed lookup is not retried
                        // and later reads return null.
                        _proxyHost = Client.VIClient.InventoryService.GetVMHost(
                            new[] {_proxyHostId }, null, null, true, null, null, null, null, null)[0];
                    }
                    finally
                    {
                        _proxyHostInitialized = true;
                    }
                }
                return _proxyHost;
            }

            internal set { _proxyHost = value; }
        }

        /// <summary>
        /// Both are assigned from the constructor arguments; Switch is the same object whose Uid
        /// was passed to the base constructor.
        /// </summary>
        public VDPortgroup Portgroup { get; internal set; }
        public VDSwitch Switch { get; internal set; }

        public override string ToString()
        {
            return _toString;
        }

        #endregion
    }
}
