/*
 * Two read-only views of vSAN iSCSI configuration: an initiator group in a cluster with its list
 * of initiator names, and the pairing of such a group with an iSCSI target. The group is built
 * from its name alone. The association takes its identity from both ends, so it can only be made
 * once the target (with its cluster) and the group exist.
 */
using EvteTo.VimAutomation.Storage.Interop; 
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi
{
	internal class VsanIscsiInitiatorGroupImpl
		: StorageObjectImpl
		, VsanIscsiInitiatorGroupInterop
		, VsanIscsiInitiatorGroup
	{
		private readonly StorageClient _client;
		private readonly Cluster _cluster;
		private readonly string[] _initiatorName;
		
		/// <summary>
		/// The group name fills both leading base arguments, the slots where the LUN and target
		/// types pass a vSAN UUID and an alias, so a group's identity is its name.
		/// </summary>
		public VsanIscsiInitiatorGroupImpl(StorageClient client, Cluster cluster, string name, string[] initiatorName)
			:base(name, name, "VsanIscsiInitiatorGroup", client.VIClient.ConnectionId)
		{
			_client = client;
			_cluster = cluster;
			_initiatorName = initiatorName;
		}

		#region VsanIscsiInitiatorGroup implementation
		
		public Cluster Cluster { get { return _cluster; } }
		public string[] InitiatorName { get { return _initiatorName; } }
		#endregion
	}
	
		
	internal class VsanIscsiInitiatorGroupTargetAssociationImpl
		: StorageObjectCoreImpl
		, VsanIscsiInitiatorGroupTargetAssociationInterop
		, VsanIscsiInitiatorGroupTargetAssociation
	{
		private readonly StorageClient _client;
		private readonly VsanIscsiTarget _target;
		private readonly VsanIscsiInitiatorGroup _initiatorGroup;
		private readonly string _uid;
		/// <summary>
		/// Builds the Uid from the cluster's Uid, adding the target's Id and then the group's Name
		/// as relative names under it. target.Cluster must be non-null here, and any two
		/// associations with the same cluster, target Id and group Name get the same Uid.
		/// </summary>
		private static string CreateUid(VsanIscsiTarget target, VsanIscsiInitiatorGroup initiatorGroup)
		{
			return DistinguishedName.AppendRdn(DistinguishedName.AppendRdn(target.Cluster.Uid,
				"VsanIscsiTarget", target.Id), "VsanIscsiInitiatorGroup", initiatorGroup.Name);
			
		}
		
		public VsanIscsiInitiatorGroupTargetAssociationImpl(StorageClient client, VsanIscsiTarget target, VsanIscsiInitiatorGroup initiatorGroup)
			: base("com.evteto.vsan.iscsi.InitiatorGroupTargetAssociationModel",
			       "VsanIscsiInitiatorGroupTargetAssociation", client.VIClient.ConnectionId)
		{
			_client = client;
			_target = target;
			_initiatorGroup = initiatorGroup;
			_uid = CreateUid(target, initiatorGroup);
		}

		#region VsanIscsiInitiatorGroupTargetAssociation implementation
		public override string Uid { get { return _uid; } }
		public VsanIscsiTarget Target { get { return _target; } }
		public VsanIscsiInitiatorGroup InitiatorGroup { get { return _initiatorGroup; } }

		public override string ToString()
		{
			return string.Format("[InitaitorGroup={0}-IscsiTarget={1}]", _initiatorGroup.Name, _target.Name);
		}
		#endregion
	}
}
