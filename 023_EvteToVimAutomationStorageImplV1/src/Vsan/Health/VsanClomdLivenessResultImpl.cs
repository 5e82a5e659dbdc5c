using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;


namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
	/// <summary>
	/// Container class for result of VSAN client service.
	/// </summary>
	internal class VsanClomdLivenessResultImpl
		: VsanClomdLivenessResultInterop
		, VsanClomdLivenessResult
	{
		#region Public properties
		
		/// <summary>
		/// List of host liveness.
		/// </summary>
		public VsanHostClomdLivenessResult[] HostResult
		{
			get { return _hostResult; }
		}
		
		/// <summary>
		/// Whether there is issue found.
		/// </summary>
		public bool IssueFound
		{
			get { return _issueFound; }
		}
		#endregion

		#region Implementation

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="hostClomdLivenessResult">List of host liveness.</param>
		/// <param name="issueFound">Whether there is issue found.</param> 
		public VsanClomdLivenessResultImpl(VsanHostClomdLivenessResult[] hostClomdLivenessResult, bool issueFound)
		{
			// The host list is stored as given. IssueFound comes from the caller and is not
			// derived from the host entries, so the two can disagree.
			_hostResult = hostClomdLivenessResult;
			_issueFound = issueFound;
		}

		#endregion

		#region Private fields

		/// <summary>
		/// List of host liveness.
		/// </summary>
		private readonly VsanHostClomdLivenessResult[] _hostResult;

		/// <summary>
		/// Whether there is issue found.
		/// </summary>
		private readonly bool _issueFound;
		#endregion

		#endregion
	}
}
