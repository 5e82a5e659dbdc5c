/*
 * Groups a volume's Kubernetes metadata: one array of entity metadata and one array of container
 * clusters.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
	public interface CnsVolumeMetadata
	{
		CnsEntityMetadata[] CnsEntityMetadata
		{
			get;
		}

		CnsContainerCluster[] ContainerCluster
		{
			get;
		}

	}
}
