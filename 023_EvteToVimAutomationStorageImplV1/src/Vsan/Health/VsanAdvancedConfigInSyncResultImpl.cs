using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;


namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
	/// <summary>
	/// Container class for result of VSAN config in sync.
	/// </summary>
	internal class VsanAdvancedConfigInSyncResultImpl
		: VsanAdvancedConfigInSyncResultInterop
		, VsanAdvancedConfigInSyncResult
	{
		#region Public properties
		
		/// <summary>
		/// List of host result.
		/// </summary>
		public VsanHostAdvancedConfigResult[] HostResult
		{
			get { return _hostResult; }
		}
		
		/// <summary>
		/// Whether the VSAN config is in sync.
		/// </summary>
		public bool IsInSync
		{
			get { return _isInSync; }
		}
		
		/// <summary>
		/// The name of the VSAN config.
		/// </summary>
		public string ConfigName
		{
			get { return _configName; }
		}
		
		#endregion

		#region Implementation

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="hostResult">List of host result.</param>
		/// <param name="inSync">Whether the configuration is in sync in the cluster.</param>
		/// <param name="name">The name of VSAN config.</param>
		public VsanAdvancedConfigInSyncResultImpl(VsanHostAdvancedConfigResult[] hostResult, bool inSync, string name)
		{
			// hostResult is kept by reference as given, and may be null or empty. IsInSync is the
			// cluster-wide verdict from the caller; it is not computed from the host entries.
			_hostResult = hostResult;
			_isInSync = inSync;
			_configName = name;
		}

		#endregion

		#region Private fields

		/// <summary>
		/// List of host result.
		/// </summary>
		private readonly VsanHostAdvancedConfigResult[] _hostResult;

		/// <summary>
		/// Whether the VSAN config is in sync.
		/// </summary>
		private readonly bool _isInSync;
		
		/// <summary>
		/// The name of the VSAN config.
		/// </summary>
		private readonly string _configName;
		#endregion

		#endregion
	}
}
