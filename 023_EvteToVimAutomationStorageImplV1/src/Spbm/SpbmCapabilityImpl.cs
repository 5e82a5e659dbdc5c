/*
 * Holds one storage-policy capability definition for a server connection as an immutable record:
 * the internal constructor receives every attribute at once, and the getters return them
 * unchanged. Both constructors give the base object the id "namespace.id", so namespace "VSAN" and
 * id "stripeWidth" yield "VSAN.stripeWidth". The second constructor builds a placeholder that
 * knows only that id, with no name and with the initialization flags cleared. Initialize then just
 * sets those flags, so every attribute of such a placeholder keeps its default of null, false or
 * zero.
 */
using System;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
	internal class SpbmCapabilityImpl : StorageObjectImpl, SpbmCapabilityInterop
	{
		string _namespace;
		string _id;
		string _category;
		SpbmLineOfServiceType _lineOfService;
		string[] _compatibleNamespaces;
		bool _isPersistenceDataService;
		bool _isVaioFilterCapability;
		string _vendorUuid;
		string _description;
		string _friendlyName;
		Type _valueCollectionType;
		Type _valueType;
		bool _mandatory;
		object _allowedValue;
		object _defaultValue;
		bool? _hint;
		bool? _allowMultipleConstraints;
		string _keyId;
		string _capabilityId;
		string _propertyId;

		/// <summary>
		/// The full form passes "namespace.id" as both the id and the name, so Name and ToString
		/// match the id. client must not be null, because its connection id is read before the body
		/// runs.
		/// </summary>
		internal SpbmCapabilityImpl(
			StorageClient client, 
			string nameSpace,
			string id,
			string category,
			SpbmLineOfServiceType lineOfService,
			string[] compatibleNamespaces,
			bool isPersistenceDataService,
			bool isVaioFilterCapability,
			string vendorUuid,
			string description,
			string friendlyName,
			Type valueCollectionType,
			Type valueType,
			bool mandatory,
			object allowedValue,
			object defaultValue,
			bool? hint,
			bool? allowMultipleConstraints,
			string keyId,
			string capabilityId,
			string propertyId) : base(string.Format("{0}.{1}", nameSpace, id), string.Format("{0}.{1}", nameSpace, id), "SpbmCapability", client.VIClient.ConnectionId)
		{
			this._namespace = nameSpace;
			this._id = id;
			this._category = category;
			this._lineOfService = lineOfService;
			this._compatibleNamespaces = compatibleNamespaces;
			this._isPersistenceDataService = isPersistenceDataService;
			this._isVaioFilterCapability = isVaioFilterCapability;
			this._vendorUuid = vendorUuid;
			this._description = description;
			this._friendlyName = friendlyName;
			this._valueCollectionType = valueCollectionType;
			this._valueType = valueType;
			this._mandatory = mandatory;
			this._allowedValue = allowedValue;
			this._defaultValue = defaultValue;
			this._hint = hint;
			this._allowMultipleConstraints = allowMultipleConstraints;
			this._keyId = keyId;
			this._capabilityId = capabilityId;
			this._propertyId = propertyId;
		}

		/// <summary>
		/// Leaves every attribute field at its default; only the id and the connection are known.
		/// </summary>
		public SpbmCapabilityImpl(string nameSpace, string id, StorageClient client) :
			base(string.Format("{0}.{1}", nameSpace, id), null, "SpbmCapability", client.VIClient.ConnectionId)
		{
			_isInitialized = false;
			_isNameInitialized = false;
		}

		/// <summary>
		/// After the first call both flags stay set, so later calls return at once; nothing is
		/// fetched or filled in here.
		/// </summary>
		protected override void Initialize()
		{
			if (_isInitialized)
				return;

			_isInitialized = true;
			_isNameInitialized = true;
		}

		public string Namespace
		{
			get
			{
				return _namespace;
			}
		}

		public string Category
		{
			get
			{
				return _category;
			}
		}

		public SpbmLineOfServiceType SpbmLineOfServiceType
		{
			get
			{
				return _lineOfService;
			}
		}

		/// <summary>
		/// Returns the stored array itself, so a caller that changes its elements also changes this
		/// object's value.
		/// </summary>
		public string[] CompatibleNamespace
		{
			get
			{
				return _compatibleNamespaces;
			}
		}

		/// <summary>
		/// Internal, so it is visible only within this assembly, unlike the public getters.
		/// </summary>
		internal bool IsVaioFilterCapability
		{
			get
			{
				return _isVaioFilterCapability;
			}
		}

		internal bool IsPersistenceDataService
		{
			get
			{
				return _isPersistenceDataService;
			}
		}

		internal string VendorUuid
		{
			get
			{
				return _vendorUuid;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}

		public string FriendlyName
		{
			get
			{
				return _friendlyName;
			}
		}

		public Type ValueCollectionType
		{
			get
			{
				return _valueCollectionType;
			}
		}

		public Type ValueType
		{
			get
			{
				return _valueType;
			}
		}

		public bool Mandatory
		{
			get
			{
				return _mandatory;
			}
		}

		public object AllowedValue
		{
			get
			{
				return _allowedValue;
			}
		}

		public object DefaultValue
		{
			get
			{
				return _defaultValue;
			}
		}

		public bool? Hint
		{
			get
			{
				return _hint;
			}
		}

		public bool? AllowMultipleConstraints
		{
			get
			{
				return _allowMultipleConstraints;
			}
		}

		public string KeyId
		{
			get
			{
				return _keyId;
			}
		}

		/// <summary>
		/// Explicit interface implementation: it can be called only through a SpbmCapabilityInterop
		/// reference, not on the class type.
		/// </summary>
		string SpbmCapabilityInterop.CapabilityId()
		{
			return _capabilityId;
		}

		string SpbmCapabilityInterop.PropertyId()
		{
			return _propertyId;
		}

		/// <summary>
		/// Name is the base-class name, which the full constructor sets to "namespace.id" and the
		/// placeholder constructor to null.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
