namespace EvteTo.Vsan.Views {
	/// <summary>RDMA protocol version</summary>
	public enum RdmaProtocol {
		/// <summary>
		/// RoCEv2 is the only protocol defined.
		/// </summary>
		RoCEv2
	} // RdmaProtocol

} // EvteTo.Vsan.Views
