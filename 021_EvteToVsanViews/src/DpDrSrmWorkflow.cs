namespace EvteTo.Vsan.Views {
	/// <summary>Supported SRM workflows, see VASA 3.0 spec for details.</summary>
	public enum DpDrSrmWorkflow {
		/// <summary>
		/// The lowercase names with underscores follow the workflow names.
		/// </summary>
		test_failover,
		cleanup_test,
		failover,
		reprotect,
		srmWorkflowUnknown
	} // DpDrSrmWorkflow

} // EvteTo.Vsan.Views
