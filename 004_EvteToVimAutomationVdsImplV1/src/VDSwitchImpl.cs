/*
 * Represents a distributed switch whose properties are either supplied up front or loaded lazily.
 * Each constructor sets two flags: _isInitialized marks all fields as loaded, and
 * _isNameInitialized marks the name as known. Every property getter except CustomFields calls
 * Initialize. On the first call, Initialize runs the virtual InitializeData to fetch a fully
 * loaded switch by Id from the client's switch service and copy its fields here through CopyData.
 * Custom fields come instead from a separate lazy initializer.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
	using System;
	using EvteTo.VimAutomation.Vds.Types.V1;
	using EvteTo.Vim;
    using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
    using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
    using Datacenter = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Datacenter;
    using Folder = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Folder;


    #region VDSwitchImpl

	class VDSwitchImpl : VDObjectImpl, VDSwitchInterop
	{
		#region fields
		private string _version;
		private string _key;
		private int? _mtu;
		private int _numPorts;
        private Datacenter _datacenter;
        private string _notes;
		private int _numUplinkPorts;
		private string _contactDetails;
		private string _contactName;
        private string _vendor;
        private Folder _folder;
		private DistributedVirtualSwitch _extensionData;
		private CutomFieldsLazyInitializer _customFieldsInitializer;
		private int _maxPorts;

        #endregion

        /// <summary>
        /// Copies every loaded field from another instance. Subclasses chain to it from their own
        /// CopyData, so both sets of fields arrive together.
        /// </summary>
        protected void CopyData(VDSwitchImpl other)
        {
            base.CopyData(other);
            this._version = other._version;
            this._key = other._key;
            this._mtu = other._mtu;
            this._numPorts = other._numPorts;
            this._datacenter = other._datacenter;
            this._notes = other._notes;
            this._numUplinkPorts = other._numUplinkPorts;
            this._contactDetails = other._contactDetails;
            this._contactName = other._contactName;
            this._vendor = other._vendor;
            this._folder = other._folder;
            this._extensionData = other._extensionData;
            this._maxPorts = other._maxPorts;
        }

        /// <summary>
        /// Used when all data is already at hand, so both flags are set and no fetch happens later.
        /// </summary>
        internal VDSwitchImpl(string connectionId, string id, string key, string name, 
                              string version, int? mtu, int numPorts, int numUplinkPorts, 
			                  string notes, string contactDetails, string contactName, 
                              string vendor, Folder folder, Datacenter datacenter, 
                              DistributedVirtualSwitch extensionData, int maxPorts)
            : base(id, name, "DistributedSwitch", connectionId)
		{
			_key = key;
			_version = version;
			_mtu = mtu;
			_numPorts = numPorts;
			_numUplinkPorts = numUplinkPorts;
			_notes = notes;
			_contactDetails = contactDetails;
			_contactName = contactName;
			_vendor = vendor;
			_folder = folder;
			_datacenter = datacenter;
			_extensionData = extensionData;
			_maxPorts = maxPorts;

			_isInitialized = true;
			_isNameInitialized = true;
			_customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
		}

		/// <summary>
		/// Only the Id is known here. A null name is passed, so reading Name also triggers the full
		/// fetch.
		/// </summary>
		public VDSwitchImpl(string id, VDClient client)
            : base(id, null, "DistributedSwitch", client.VIClient.ConnectionId)
		{
            _isInitialized = false;
			_isNameInitialized = false;
			_customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
		}

        /// <summary>
        /// The caller supplies the name, so Name returns it without a fetch, while the other
        /// properties still load lazily.
        /// </summary>
        public VDSwitchImpl(string id, VDClient client, string name)
            : base(id, name, "DistributedSwitch", client.VIClient.ConnectionId)
		{
			_isInitialized = false;
			_isNameInitialized = true;
            _customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
		}

		internal VDSwitchImpl(string uid, string name) : base(uid, name)
		{
			_isInitialized = false;
			_isNameInitialized = true;
			_customFieldsInitializer = new CutomFieldsLazyInitializer(_connectionId, this);
		}

		protected override void Initialize()
		{
			if (_isInitialized) { return; }

			try
			{
				InitializeData();
			}
			finally
			{
				// The flags are set in finally, so even a failed fetch marks the switch as loaded.
				// The exception propagates once, and later getters return whatever fields were set
				// without retrying.
				_isInitialized = true;
				_isNameInitialized = true;
			}
		}

		/// <summary>
		/// Virtual so that subclasses can fetch and copy their added fields. The cast needs the
		/// service to return a VDSwitchImpl or a subclass.
		/// </summary>
		protected virtual void InitializeData()
		{
			var data = (VDSwitchImpl)Client.VDSwitchService.GetInitializedVDSwitchById(Id);
			CopyData(data);
		}

		public override string Name
		{
			get
			{
				// The name is fetched only when none was given and no earlier attempt was made.
				// After a failed attempt the flag stays set, and later reads return null.
				if (base.Name == null && !_isNameInitialized)
				{
					try
					{
						Initialize();
					}
					finally
					{
						_isNameInitialized = true;
					}
				}

				return base.Name;
			}
		}
		#endregion

		#region VDSwitch Members

		/// <summary>
		/// Typed as object on this member, though the stored value is a DistributedVirtualSwitch.
		/// </summary>
		public object ExtensionData
		{
			get
			{
				Initialize();
				return _extensionData;
			}
		}

		public void LockUpdates()
		{
		}

		public void UnlockUpdates()
		{
		}

		public int NumPorts
		{
			get
			{
				Initialize();
				return _numPorts;
			}
		}

		public string Key
		{
			get
			{
				Initialize();
				return _key;
			}
		}

		public int? Mtu
		{
			get
			{
				Initialize();
				return _mtu;
			}
		}

		public string Notes
		{
			get
			{
				Initialize();
				return _notes;
			}
		}

        public Datacenter Datacenter
		{
			get
			{
				Initialize();
				return _datacenter;
			}
		}

		public int NumUplinkPorts
		{
			get
			{
				Initialize();
				return _numUplinkPorts;
			}
		}

		public string ContactName
		{
			get
			{
				Initialize();
				return _contactName;
			}
		}

		public string ContactDetails
		{
			get
			{
				Initialize();
				return _contactDetails;
			}
		}

		public string Version
		{
			get
			{
				Initialize();
				return _version;
			}
		}

		public string Vendor
		{
			get
			{
				Initialize();
				return _vendor;
			}
		}

        public Folder Folder
        {
            get
            {
                Initialize();
                return _folder;
            }
        }

		public int MaxPorts
		{
			get
			{
				Initialize();
				return _maxPorts;
			}
		}

		public IDictionary<string, string> CustomFields
		{
			// Does not call Initialize. The lazy initializer, built with the connection id and
			// this switch, supplies the dictionary.
			get
			{
				return _customFieldsInitializer.CustomFields;
			}
		}
		#endregion
	}
}
