using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;


namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
	/// <summary>
	/// Container class for VSAN cluster health check result
	/// </summary>
	internal class VsanClusterHealthTestResultImpl
		: VsanClusterHealthTestResultInterop
		, VsanClusterHealthTestResult
	{
		#region Public properties

		/// <summary>
		/// Cluster
		/// </summary>
		public Cluster Cluster { get { return _cluster; } }
		
		/// <summary>
		/// Overall health
		/// </summary>
		public string OverallHealthStatus { get { return _overallHealthStatus; } }
		
		/// <summary>
		/// Overall health description
		/// </summary>
		public string OverallHealthDescription { get { return _overallHealthDescription; } }
		
		/// <summary>
		/// Time of test.
		/// </summary>
		public DateTime? TimeOfTest { get { return _timeOfTest; } }
		
		/// <summary>
		/// Test result of VSAN config in sync.
		/// </summary>
		public VsanAdvancedConfigInSyncResult[] AdvancedConfigInSync { get { return _advancedConfigInSync; } }
		
		/// <summary>
		/// Test result of DOM client service.
		/// </summary>
		public VsanClomdLivenessResult ClomdLiveness { get { return _clomdLiveness; } }
		
		/// <summary>
		/// Test result of health system status.
		/// </summary>
		public VsanHealthSystemStatusResult HealthSystemStatus { get { return _healthSystemStatus; } }
		
		/// <summary>
		/// Test result of health system version.
		/// </summary>
		public VsanHealthSystemVersionResult HealthSystemVersion { get { return _healthSystemVersion; } }
		
		/// <summary>
		/// Test result of VM creation.
		/// </summary>
		[Obsolete("CreateVMHealth is deprecated in VsanClusterHealthTestResult. Use cmdlet Test-VsanVMCreation instead.", false)]
		public VsanHostVMCreationTestResult[] CreateVMHealth { get { return null; } }
		
		/// <summary>
		/// Test result of disk balance.
		/// </summary>
		public VsanDiskBalanceResult[] DiskBalance { get { return _diskBalance; } }

		/// <summary>
		/// Vsanhealth hcl status info
		/// </summary>
		public VsanHclResult HclInfo { get { return _hclInfo; } }
		
		/// <summary>
		/// Cluster limit health test results.
		/// </summary>
		public VsanLimitHealthResult LimitHealth { get { return _limitHealth; } }
		
		/// <summary>
		/// Test result of network health.
		/// </summary>
		public VsanNetworkHealthResult NetworkHealth {get { return _networkHealth; } }
		
		/// <summary>
		/// Test result of disk health.
		/// </summary>
		public VsanHostDiskHealthResult[] DiskHealthResult { get { return _diskHealthResult; } }
		
		/// <summary>
		/// Test result of Cluster encryption health
		/// </summary>
		public VsanClusterEncryptionHealth EncryptionHealth { get { return _encryptionHealth; } }

		/// <summary>
		/// File Service Health result.
		/// </summary>
		public VsanClusterFileServiceHealthSummary FileServiceHealth { get { return _fileServiceHealth; } }

		/// <summary>
		/// Health Score result.
		/// </summary>
		public int? HealthScore { get { return _healthScore; } }
		#endregion

		#region Implementation

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cluster"></param>
		/// <param name="overallHealthStatus"></param>
		/// <param name="overallHealthDescription"></param>
		/// <param name="timestamp"></param>
		/// <param name="advancedConfigInSync"></param>
		/// <param name="clomdLiveness"></param>
		/// <param name="healthSystemStatus"></param>
		/// <param name="healthSystemVersion"></param>
		/// <param name="diskBalance"></param>
		/// <param name="hclInfo"></param>
		/// <param name="limitHealth"></param>
		/// <param name="networkHealth"></param>
		/// <param name="diskHealthResult"></param>
		/// <param name="encryptionHealth"></param>
		/// <param name="fileServiceHealth"></param>
		/// <param name="healthScore"></param>
		public VsanClusterHealthTestResultImpl(Cluster cluster, string overallHealthStatus, string overallHealthDescription,
			DateTime? timestamp, VsanAdvancedConfigInSyncResult[] advancedConfigInSync, VsanClomdLivenessResult clomdLiveness,
			VsanHealthSystemStatusResult healthSystemStatus, VsanHealthSystemVersionResult healthSystemVersion,
			VsanDiskBalanceResult[] diskBalance, VsanHclResult hclInfo, VsanLimitHealthResult limitHealth, 
			VsanNetworkHealthResult networkHealth, VsanHostDiskHealthResult[] diskHealthResult,
			VsanClusterEncryptionHealth encryptionHealth, VsanClusterFileServiceHealthSummary fileServiceHealth,
			int? healthScore)
		{
			// The health check result is immutable once built. Arrays are stored by reference, not
			// copied, so later changes to the caller's arrays show through here.
			_cluster = cluster;
			// The raw status code from the service is mapped to display text through the helper
			// here. OverallHealthStatus therefore never returns the code as received.
			_overallHealthStatus = VsanProxyObjectHelper.GetStatusFromStatusCode(overallHealthStatus);
			_overallHealthDescription = overallHealthDescription;
			// TimeOfTest stays null when the service reports no timestamp.
			_timeOfTest = timestamp;
			_advancedConfigInSync = advancedConfigInSync;
			_clomdLiveness = clomdLiveness;
			_healthSystemStatus = healthSystemStatus;
			_healthSystemVersion = healthSystemVersion;
			_diskBalance = diskBalance;
			_hclInfo = hclInfo;
			_limitHealth = limitHealth;
			_networkHealth = networkHealth;
			_diskHealthResult = diskHealthResult;
			_encryptionHealth = encryptionHealth;
			_fileServiceHealth = fileServiceHealth;
			// HealthScore stays null when no score was supplied. Callers must not read null as
			// zero.
			_healthScore = healthScore;
		}

		#endregion

		#region Private fields

		/// <summary>
		/// The constructor takes no VM-creation result, so the obsolete CreateVMHealth property
		/// always returns null.
		/// </summary>
		private readonly Cluster _cluster;
		private readonly string _overallHealthStatus;
		private readonly string _overallHealthDescription;
		private readonly System.Nullable<DateTime> _timeOfTest;
		private readonly VsanAdvancedConfigInSyncResult[] _advancedConfigInSync;
		private readonly VsanClomdLivenessResult _clomdLiveness;
		private readonly VsanHealthSystemStatusResult _healthSystemStatus;
		private readonly VsanHealthSystemVersionResult _healthSystemVersion;
		private readonly VsanDiskBalanceResult[] _diskBalance;
		private readonly VsanHclResult _hclInfo;
		private readonly VsanLimitHealthResult _limitHealth;
		private readonly VsanNetworkHealthResult _networkHealth;
		private readonly VsanHostDiskHealthResult[] _diskHealthResult;
		private readonly VsanClusterEncryptionHealth _encryptionHealth;
		private readonly VsanClusterFileServiceHealthSummary _fileServiceHealth;
		private readonly System.Nullable<int> _healthScore;
		#endregion

		#endregion
	}
}
