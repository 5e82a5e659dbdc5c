/*
 * Adds link discovery protocol settings and a VLAN configuration to the distributed switch object.
 * The full constructor stores the protocol values and derives the VLAN value from the switch's
 * default port configuration; the other constructors leave all three unset. Each getter calls the
 * base Initialize, which runs the InitializeData override here. That override fetches an
 * initialized copy of the switch by Id and copies both the base fields and the added fields into
 * this instance.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Vds.Impl.V1.Service;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    using EvteTo.VimAutomation.Vds.Types.V1;
    using EvteTo.Vim;
    using Datacenter = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Datacenter;
    using Folder = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Folder;

    #region EvtetoVDSwitchImpl

    class EvtetoVDSwitchImpl : VDSwitchImpl, EvtetoVDSwitchInterop
    {
        #region fields
        private LinkDiscoveryProtocol _linkDiscoveryProtocol;
        private LinkDiscoveryOperation _linkDiscoveryProtocolOperation;
        private VlanConfiguration _vlanConfiguration;
        #endregion

        protected void CopyData(EvtetoVDSwitchImpl other)
        {
            base.CopyData(other);
            this._linkDiscoveryProtocol = other._linkDiscoveryProtocol;
            this._linkDiscoveryProtocolOperation = other._linkDiscoveryProtocolOperation;
            // This reads through the property rather than the field, so it runs Initialize on the
            // source object before copying.
            this._vlanConfiguration = other.VlanConfiguration;
        }

        internal EvtetoVDSwitchImpl(string connectionId, string id, string key, string name, 
                                    string version, int? mtu, int numPorts, int numUplinkPorts, 
                                    string notes, string contactDetails, string contactName, 
                                    string vendor, Folder folder, Datacenter datacenter,
		                            LinkDiscoveryProtocol linkDiscoveryProtocol, LinkDiscoveryOperation linkDiscoveryProtocolOperation,
		                            DistributedVirtualSwitch extensionData, int maxPorts)
            : base(connectionId, id, key, name, version, mtu, numPorts, numUplinkPorts, notes, 
                contactDetails, contactName, vendor, folder, datacenter, extensionData, maxPorts)
        {
            _linkDiscoveryProtocol = linkDiscoveryProtocol;
			_linkDiscoveryProtocolOperation = linkDiscoveryProtocolOperation;
			// The default port setting is cast with as, so a setting of another type passes null.
			// extensionData and its Config must be non-null, or this line throws.
			_vlanConfiguration = VDPortgroupServiceImpl.GetVlanConfigurationFromView((extensionData.Config.DefaultPortConfig as EvteToDVSPortSetting), this);
        }

		public EvtetoVDSwitchImpl(string id, VDClient client) : base(id, client)
		{
			// Marks the switch as not loaded, so the first getter fetches its data by Id.
			_isInitialized = false;
		}

        internal EvtetoVDSwitchImpl(string uid, string name) : base(uid, name) { }

        protected override void InitializeData()
        {
            // The cast needs the service to return this subtype. CopyData then resolves to the
            // overload above, which also copies the base fields.
            var data = (EvtetoVDSwitchImpl)Client.VDSwitchService.GetInitializedVDSwitchById(Id);
            CopyData(data);
        }

        #region EvtetoVDSwitch members

        public LinkDiscoveryProtocol LinkDiscoveryProtocol
        {
            get
            {
                Initialize();
                return _linkDiscoveryProtocol;
            }
        }

        public LinkDiscoveryOperation LinkDiscoveryProtocolOperation
        {
            get
            {
                Initialize();
                return _linkDiscoveryProtocolOperation;
            }
        }

        public VlanConfiguration VlanConfiguration
        {
            get
            {
                Initialize();
                return _vlanConfiguration;
            }
        }
		#endregion
	}
    #endregion
}
