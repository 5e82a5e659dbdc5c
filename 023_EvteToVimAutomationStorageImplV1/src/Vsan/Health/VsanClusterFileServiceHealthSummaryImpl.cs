using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
	/// <summary>
	/// Container class for cluster level file service result.
	/// </summary>
	public class VsanClusterFileServiceHealthSummaryImpl
		: VsanClusterFileServiceHealthSummaryInterop
		, VsanClusterFileServiceHealthSummary
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="hostResult">List of host file service health result.</param>
		/// <param name="overallHealth">Cluster Health Status</param>
		public VsanClusterFileServiceHealthSummaryImpl(VsanFileServiceHealthSummary[] hostResult, string overallHealth)
		{
			// The setters are private, so these values are fixed once the constructor finishes.
			// The host array is not copied.
			HostResult = hostResult;
			OverallHealth = overallHealth;
		}

		/// <inheritdoc/>
		public VsanFileServiceHealthSummary[] HostResult { get; private set; }

		/// <inheritdoc/>
		public string OverallHealth { get; private set; }
	}
}
