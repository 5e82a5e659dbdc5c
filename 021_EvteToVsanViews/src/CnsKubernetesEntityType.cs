namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum encapsulating entity types in Kubernetes</summary>
	public enum CnsKubernetesEntityType {
		PERSISTENT_VOLUME,
		PERSISTENT_VOLUME_CLAIM,
		POD,
		/// <summary>
		/// Catch-all member for Kubernetes entity types not listed.
		/// </summary>
		KubernetesEntityType_Unknown
	} // CnsKubernetesEntityType

} // EvteTo.Vsan.Views
