using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using VsanSummaryType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanKeyProviderHealth;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
	/// <summary>
	/// Container class for encryption related results.
	/// </summary>
	internal class VsanClusterEncryptionHealthImpl
		: VsanClusterEncryptionHealthInterop
		, VsanClusterEncryptionHealth
	{
		#region Public properties

		/// <summary>
		/// Cluster
		/// </summary>
		public Cluster Cluster { get { return _cluster; } }
		
		/// <summary>
		/// List of Host Encryption Health result.
		/// </summary>
		public VsanHostEncryptionHealth[] HostResult { get { return _hostResult; } }
		
		/// <summary>
		/// Encryption Configuration Health result.
		/// </summary>
		public string ConfigurationHealth { get { return _configurationHealth; } }
		
		/// <summary>
		/// Query one key from kms cluster result.
		/// </summary>
		public string OverallKmsHealth { get { return _overallKmsHealth; } }
		
		/// <summary>
		/// Encryption Overall health result.
		/// </summary>
		public string OverallHealth { get { return _overallHealth; } }

		/// <summary>
		/// KMS cluster level health status for encrypted cluster.
		/// </summary>
		[System.Obsolete("Use the 'KeyProviderHealth' instead.", false)] 
		public VsanSummaryType KmsClusterHealth
		{
			// Every read writes an obsolete warning and then returns the same object as
			// KeyProviderHealth, so both properties always agree.
			get
			{
				BaseCmdlet.MessageHelper.WriteObsoleteWarning(Strings.VsanImpl_VsanClusterEncryptionHealthImpl_KmsClusterHealth_Obsolete, true);
				return _keyProviderHealth;
			}
		}
		
		/// <summary>
		/// Key Provider for encrypted cluster
		/// </summary>
		public VsanSummaryType KeyProviderHealth { get { return _keyProviderHealth; } }

		#endregion

		#region Implementation

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cluster"></param>
		/// <param name="hostResult"></param>
		/// <param name="aesNiHealth"></param>
		/// <param name="configurationHealth"></param>
		/// <param name="overallKmsHealth"></param>
		/// <param name="overallHealth"></param>
		/// <param name="keyProviderHealth"></param>
		public VsanClusterEncryptionHealthImpl(Cluster cluster, VsanHostEncryptionHealth[] hostResult, string aesNiHealth,
			string configurationHealth, string overallKmsHealth, string overallHealth, VsanSummaryType keyProviderHealth)
		{
			// All values are stored exactly as passed, with no mapping of status codes, unlike the
			// overall status in the cluster health result.
			_cluster = cluster;
			_hostResult = hostResult;
			// aesNiHealth is kept in a field but no public property returns it.
			_aesNiHealth = aesNiHealth;
			_configurationHealth = configurationHealth;
			_overallKmsHealth = overallKmsHealth;
			_overallHealth = overallHealth;
			_keyProviderHealth = keyProviderHealth;
		}
		#endregion

		#region Private fields
		private readonly Cluster _cluster;
		private readonly VsanHostEncryptionHealth[] _hostResult;
		private readonly string _aesNiHealth;
		private readonly string _configurationHealth;
		private readonly string _overallKmsHealth;
		private readonly string _overallHealth;
		private readonly VsanSummaryType _keyProviderHealth;
		#endregion

		#endregion
	}
}
