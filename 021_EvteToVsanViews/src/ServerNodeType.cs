namespace EvteTo.Vsan.Views {
	/// <summary>
	/// Node type: Node, Witness, Metadata nodes in a normal cluster vs Remote Nodes in Stretched
	/// cluster scenario.
	/// </summary>
	public enum ServerNodeType {
		/// <summary>
		/// Unknown is first, at ordinal zero. The member docs below each sit above the following
		/// member, so each describes the member after the one it names.
		/// </summary>
		NodeType_Unknown,
		/// <summary>Standard vSAN cluster.</summary>
		REMOTE_NODE,
		/// <summary>Remote Witness node in StretchedCluster.</summary>
		REMOTE_WITNESS_NODE,
		/// <summary>Remote metadata node in hci mesh.</summary>
		REMOTE_METADATA_NODE
	} // ServerNodeType

} // EvteTo.Vsan.Views
