/*
 * Read-only objects for vSAN iSCSI LUNs and targets, each filled entirely through its constructor
 * and identified to its base by a vSAN UUID and an alias. A LUN holds a reference to the target it
 * belongs to. A target keeps the id of the host that owns its I/O as text, and turns it into a
 * VMHost only when first asked, through the client's inventory service with the target's cluster
 * as the container.
 */
using System.Collections.Generic;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Common.Util10;
using VsanIscsiTarget = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi.VsanIscsiTarget;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi
{
	internal class VsanIscsiLunImpl
		: StorageObjectImpl
		, VsanIscsiLunInterop
		, VsanIscsiLun
	{
		private readonly StorageClient _client;
		private readonly VsanIscsiTarget _iscsiTarget;
		private readonly int _lunId;
		private readonly bool _isOnline;
		private readonly decimal _capacityGB;
		private readonly decimal _usedCapacityGB;
		private readonly string _vsanHealth;
		private readonly SpbmStoragePolicy _storagePolicy;
		private readonly SpbmComplianceStatusType _spbmComplianceStatus;
		
		/// <summary>
		/// vsanUuid is the last parameter but goes to the base first, with alias second. Capacities
		/// are taken as given decimal GB values and are not computed here.
		/// </summary>
		public VsanIscsiLunImpl(StorageClient client, VsanIscsiTarget iscsiTarget, string alias, int lunId, bool isOnline, decimal capacityGB,
			decimal usedCapacityGB, string vsanHealth, SpbmStoragePolicy storagePolicy, SpbmComplianceStatusType spbmComplianceStatus, string vsanUuid)
			: base(vsanUuid, alias, "VsanIscsiLun", client.VIClient.ConnectionId)
		{
			_client = client;
			_iscsiTarget = iscsiTarget;
			_lunId = lunId;
			_isOnline = isOnline;
			_capacityGB = capacityGB;
			_usedCapacityGB = usedCapacityGB;
			_vsanHealth = vsanHealth;
			_storagePolicy = storagePolicy;
			_spbmComplianceStatus = spbmComplianceStatus;
		}

		#region VsanIscsiLun implementation

		public VsanIscsiTarget Target { get { return _iscsiTarget; } }
		public int LunId { get { return _lunId; } }
		public bool IsOnline { get { return _isOnline; } }
		public decimal CapacityGB { get { return _capacityGB; } }
		public decimal UsedCapacityGB { get { return _usedCapacityGB; } }
		public string VsanHealth { get { return _vsanHealth; } }
		public SpbmStoragePolicy StoragePolicy { get { return _storagePolicy; } }
		public SpbmComplianceStatusType SpbmComplianceStatus { get { return _spbmComplianceStatus; } }
		#endregion
	}
	
	
	/// <summary>
	/// LUN count, health, policy and compliance are snapshots taken when the object is built.
	/// Nothing here sets them again, so they do not change after construction.
	/// </summary>
	internal class VsanIscsiTargetImpl
		: StorageObjectImpl
		, VsanIscsiTargetInterop
		, VsanIscsiTarget
	{
		private readonly StorageClient _client;
		private readonly Cluster _cluster;
		private readonly string _iscsiQualifiedName;
		private readonly int _numLuns;
		private readonly string _networkInterface;
		private readonly string _ioOwnerHostId;
		private readonly int _tcpPort;
		private readonly string _vsanHealth;
		private readonly SpbmStoragePolicy _storagePolicy;
		private readonly SpbmComplianceStatusType _spbmComplianceStatus;
		/// <summary>
		/// Nullable, so a target can carry no authentication type at all; the two CHAP user names
		/// are stored exactly as passed.
		/// </summary>
		private readonly VsanIscsiTargetAuthenticationType? _authenticationType;
		private string _incomingChapUser;
		private string _outgoingChapUser;
		private readonly string[] _allowedInitiator;
		/// <summary>
		/// Cache for IoOwnerVMHost; it stays null until a lookup finds the host.
		/// </summary>
		private VMHost _ioOwnerHost;

		public VsanIscsiTargetImpl(StorageClient client, Cluster cluster, string iscsiQualifiedName, string alias, int numLuns, string networkInterface,
			string ioOwnerHostId, int tcpPort, string vsanHealth, SpbmStoragePolicy storagePolicy, SpbmComplianceStatusType spbmComplianceStatus,
			VsanIscsiTargetAuthenticationType? authenticationType, string incomingChapUser, string outgoingChapUser, string[] allowedInitiator,
			string vsanUuid)
			: base(vsanUuid, alias, "VsanIscsiTarget", client.VIClient.ConnectionId)
		{
			_client = client;
			_cluster = cluster;
			_iscsiQualifiedName = iscsiQualifiedName;
			_numLuns = numLuns;
			_networkInterface = networkInterface;
			_ioOwnerHostId = ioOwnerHostId;
			_tcpPort = tcpPort;
			_vsanHealth = vsanHealth;
			_storagePolicy = storagePolicy;
			_spbmComplianceStatus = spbmComplianceStatus;
			_authenticationType = authenticationType;
			_incomingChapUser = incomingChapUser;
			_outgoingChapUser = outgoingChapUser;
			_allowedInitiator = allowedInitiator;
		}
		
		#region VsanIscsiTarget implementation
		public Cluster Cluster { get { return _cluster; } }
		
		public string IscsiQualifiedName { get { return _iscsiQualifiedName; } }
		
		public int NumLuns { get { return _numLuns; } }
		
		public string NetworkInterface { get { return _networkInterface; } }
		
		/// <summary>
		/// The first call that finds the host stores it, and later calls return it without a new
		/// query. If the query finds nothing, null is returned and the next call queries again.
		/// </summary>
		public VMHost IoOwnerVMHost { 
			get {
				if (_ioOwnerHost == null) {
					// _ioOwnerHostId must split on ':' into at least three parts, or reading parts
					// 1 and 2 throws. For an id such as "x:host:42", the managed object id becomes
					// "host-42".
					string[] hostParts = _ioOwnerHostId.Split(':');
					string hostMorId = string.Format("{0}-{1}", hostParts[1], hostParts[2]);

					// The query names just that one host id and passes the target's cluster, cast
					// to its interop type, as the only container.
					List<VMHostInterop> hosts = _client.VIClient.InventoryService.GetVMHost(
						new List<string>() { hostMorId },
						null,
						new List<VIContainerInterop> { (_cluster as ClusterInterop) },
						true,
						null,
						null,
						null,
						null,
						null);

					// Only the first returned host is kept; any further matches are ignored.
					if (hosts.Count > 0)
						_ioOwnerHost = hosts[0];
				}
				return _ioOwnerHost; 
			} 
		}
		
		public int TcpPort { get { return _tcpPort; } }
		
		public string VsanHealth { get { return _vsanHealth; } }

		public SpbmStoragePolicy StoragePolicy { get { return _storagePolicy; } }

		public SpbmComplianceStatusType SpbmComplianceStatus { get { return _spbmComplianceStatus; } }

		public VsanIscsiTargetAuthenticationType? AuthenticationType { get { return _authenticationType; } }

		public string IncomingChapUser { get { return _incomingChapUser; } }

		public string OutgoingChapUser { get { return _outgoingChapUser; } }

		public string[] AllowedInitiator { get { return _allowedInitiator; } }
		#endregion
	}
}
