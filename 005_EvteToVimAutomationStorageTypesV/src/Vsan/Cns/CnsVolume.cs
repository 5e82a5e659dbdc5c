/*
 * Read-only view of one container volume as a named storage object. It ties the volume to its
 * datastore, health, policy compliance, size and Kubernetes metadata.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
	public interface CnsVolume : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject, ExtensionData
	{
		Datastore Datastore
		{
			get;
		}

		string HealthStatus
		{
			get;
		}

		/// <summary>
		/// Nullable, so a volume with no reported compliance gives null rather than a default
		/// status.
		/// </summary>
		SpbmComplianceStatusType? ComplianceStatus
		{
			get;
		}

		/// <summary>
		/// Size is in megabytes and may be null.
		/// </summary>
		long? CapacityMB
		{
			get;
		}

		CnsVolumeMetadata Metadata
		{
			get;
		}

		CnsVolumeType CnsVolumeType
		{
			get;
		}

	}
}
