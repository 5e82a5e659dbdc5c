/*
 * Defines read-only result holders for health checks, each filled once through its constructor and
 * unchanged afterwards. Cluster-level results nest per-host ones. The limit result holds per-host
 * limit results, and the network result holds per-host network results that in turn hold peer ping
 * results. The key provider result holds the health records of its key management servers. Arrays
 * and objects are stored by reference and handed back by the getters as passed. Every getter only
 * returns its value, except KmsCluster, which also writes an obsolete warning on each read.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using VsanView = EvteTo.Vsan.Views;
using VMODL = EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using Aggregation = EvteTo.Vsan.Views;
using ObjectCategory = EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
   // Host Health
   internal class VsanHostHealthSystemVersionResultImpl : VsanHostHealthSystemVersionResultInterop
   {
      /// <summary>
      /// Per-host record of the health system version or an error; the readonly fields keep the
      /// constructor's values for the object's lifetime.
      /// </summary>
      private readonly String _error;
      private readonly VMHost _host;
      private readonly String _version;

      /// <summary>
      /// Stores the arguments without checks; error and version are independent, so a caller may
      /// set both, either or neither.
      /// </summary>
      public VsanHostHealthSystemVersionResultImpl(
         String error,
         VMHost host,
         String version)
      {
         _error = error;
         _host = host;
         _version = version;
      }

      #region VsanHostHealthSystemVersionResult Members

      public string Error
      {
         get
         {
            return _error;
         }
      }

      public VMHost Host
      {
         get
         {
            return _host;
         }
      }

      public string Version
      {
         get
         {
            return _version;
         }
      }

      #endregion

   }

   internal class VsanHostLimitHealthResultImpl : VsanHostLimitHealthResultInterop
   {
      /// <summary>
      /// Per-host snapshot of capacity limits: component counts, disk space and read cache figures,
      /// plus the health strings for each. Disk space is kept in decimal gigabytes, while read
      /// cache sizes are raw byte counts.
      /// </summary>
      private readonly VMHost _host;
      private readonly String _componentLimitHealth;
      private readonly String _diskFreeSpaceHealth;
      /// <summary>
      /// Filled from the constructor parameter freeComponents and exposed as NumFreeComponents; the
      /// differing names matter only when matching arguments by name.
      /// </summary>
      private readonly int _numFreeComponents;
      private readonly bool _issueFound;
      /// <summary>
      /// Kept as an int percentage, so 15 means 15 percent; nothing here holds it within 0 to 100.
      /// </summary>
      private readonly int _lowestFreeDiskSpacePercentage;
      private readonly int _maxComponents;
      private readonly String _readCacheFreeReservationHealth;
      /// <summary>
      /// Byte counts use Int64, so caches above 2 GiB fit; 4294967296 here means 4 GiB.
      /// </summary>
      private readonly Int64 _reservedReadCacheSizeBytes;
      /// <summary>
      /// Used and total disk space are separate decimals. A share can be worked out from them, for
      /// example 250 used of 1000 GB is 25 percent. The class does not derive
      /// LowestFreeDiskSpacePercentage from them; it stores that value as passed.
      /// </summary>
      private readonly decimal _totalDiskSpaceGB;
      private readonly Int64 _totalReadCacheSizeBytes;
      private readonly decimal _usedDiskSpaceGB;

      /// <summary>
      /// Several parameters share a type: three health strings, three ints, two Int64 sizes and two
      /// decimals. Swapped arguments therefore still compile, so call sites must follow this order
      /// exactly.
      /// </summary>
      public VsanHostLimitHealthResultImpl(
         VMHost host,
         String componentLimitHealth,
         String diskFreeSpaceHealth,
         int freeComponents,
         bool issueFound,
         int lowestFreeDiskSpacePercentage,
         int maxComponents,
         String readCacheFreeReservationHealth,
         Int64 reservedReadCacheSizeBytes,
         decimal totalDiskSpaceGB,
         Int64 totalReadCacheSizeBytes,
         decimal usedDiskSpaceGB)
      {
         _host = host;
         _componentLimitHealth = componentLimitHealth;
         _diskFreeSpaceHealth = diskFreeSpaceHealth;
         _numFreeComponents = freeComponents;
         _issueFound = issueFound;
         _lowestFreeDiskSpacePercentage = lowestFreeDiskSpacePercentage;
         _maxComponents = maxComponents;
         _readCacheFreeReservationHealth = readCacheFreeReservationHealth;
         _reservedReadCacheSizeBytes = reservedReadCacheSizeBytes;
         _totalDiskSpaceGB = totalDiskSpaceGB;
         _totalReadCacheSizeBytes = totalReadCacheSizeBytes;
         _usedDiskSpaceGB = usedDiskSpaceGB;
      }

      #region VsanHostLimitHealthResult Members

      public VMHost Host
      {
         get
         {
            return _host;
         }
      }

      public String ComponentLimitHealth
      {
         get
         {
            return _componentLimitHealth;
         }
      }

      public String DiskFreeSpaceHealth
      {
         get
         {
            return _diskFreeSpaceHealth;
         }
      }

      public int NumFreeComponents
      {
         get
         {
            return _numFreeComponents;
         }
      }

      /// <summary>
      /// Non-nullable here, unlike the bool? IssueFound on the network results, so this result
      /// cannot express an unknown state and callers must supply true or false.
      /// </summary>
      public bool IssueFound
      {
         get
         {
            return _issueFound;
         }
      }

      public int LowestFreeDiskSpacePercentage
      {
         get
         {
            return _lowestFreeDiskSpacePercentage;
         }
      }

      public int MaxComponents
      {
         get
         {
            return _maxComponents;
         }
      }

      public String ReadCacheFreeReservationHealth
      {
         get
         {
            return _readCacheFreeReservationHealth;
         }
      }

      public Int64 ReservedReadCacheSizeBytes
      {
         get
         {
            return _reservedReadCacheSizeBytes;
         }
      }

      public decimal TotalDiskSpaceGB
      {
         get
         {
            return _totalDiskSpaceGB;
         }
      }

      public Int64 TotalReadCacheSizeBytes
      {
         get
         {
            return _totalReadCacheSizeBytes;
         }
      }

      public decimal UsedDiskSpaceGB
      {
         get
         {
            return _usedDiskSpaceGB;
         }
      }

      #endregion
   }

   internal class VsanHostNetworkHealthResultImpl : VsanHostNetworkHealthResultInterop
   {
      private readonly VMHost _host;
      private readonly String[] _ipSubnet;
      /// <summary>
      /// The flags are bool? so a check with no reported outcome stays null, which is distinct from
      /// false.
      /// </summary>
      private readonly bool? _issueFound;
      private readonly String _multicastConfig;
      private readonly bool? _vsanVmknicPresent;
      private readonly VsanHostNetworkPeerHealthResult[] _peerNetworkHealth;

      /// <summary>
      /// Assignments run in a different order from the parameters, but each argument lands in its
      /// own field; ipSubnets is stored in _ipSubnet and exposed as IPSubnet.
      /// </summary>
      public VsanHostNetworkHealthResultImpl(
         VMHost host,
         String[] ipSubnets,
         bool? issueFound,
         String multicastConfig,
         bool? vsanVmknicPresent,
         VsanHostNetworkPeerHealthResult[] peerNetworkHealth
         )
      {
         _host = host;
         _issueFound = issueFound;
         _ipSubnet = ipSubnets;
         _multicastConfig = multicastConfig;
         _vsanVmknicPresent = vsanVmknicPresent;
         _peerNetworkHealth = peerNetworkHealth;
      }

      #region VsanHostNetworkHealthResult Members

      public VMHost Host
      {
         get
         {
            return _host;
         }
      }

      public string[] IPSubnet
      {
         get
         {
            return _ipSubnet;
         }
      }

      public bool? IssueFound
      {
         get
         {
            return _issueFound;
         }
      }

      public String MulticastConfig
      {
         get
         {
            return _multicastConfig;
         }
      }

      public bool? VsanVmknicPresent
      {
         get
         {
            return _vsanVmknicPresent;
         }
      }

      /// <summary>
      /// Returns the array given to the constructor itself, so writing to its elements changes what
      /// this result reports.
      /// </summary>
      public VsanHostNetworkPeerHealthResult[] PeerNetworkHealth
      {
         get
         {
            return _peerNetworkHealth;
         }
      }

      #endregion
   }

   internal class VsanHostNetworkPeerHealthResultImpl : VsanHostNetworkPeerHealthResultInterop
   {
      /// <summary>
      /// One peer pairing as seen from a host: the peer host and address, the vmknic names at both
      /// ends, small and large ping success percentages, worst latency, and whether both ends share
      /// a subnet.
      /// </summary>
      private readonly VMHost _peerHost;
      private readonly String _peerIP;
      private readonly String _peerVmknicName;
      private readonly String _sourceVmknicName;
      /// <summary>
      /// Both percentages and the latency are nullable, so a test that produced no figure stays
      /// null instead of reading as 0.
      /// </summary>
      private readonly int? _smallPingTestSuccessPercentage;
      private readonly int? _largePingTestSuccessPercentage;
      /// <summary>
      /// Latency is in microseconds, so 1500 here means 1.5 milliseconds; Int64 leaves room for
      /// very large values.
      /// </summary>
      private readonly Int64? _maxLatencyMicroseconds;
      private readonly bool? _onSameIPSubnet;

      /// <summary>
      /// peerVmknicName and sourceVmknicName are both strings, so passing them in swapped order
      /// compiles but swaps which end each name describes.
      /// </summary>
      public VsanHostNetworkPeerHealthResultImpl(
         VMHost peerHost,
         String peerIP,
         String peerVmknicName,
         String sourceVmknicName,
         int? smallPingTestSuccessPercentage,
         int? largePingTestSuccessPercentage,
         Int64? maxLatencyMicroseconds,
         bool? onSameIPSubnet)
      {
         _peerHost = peerHost;
         _peerIP = peerIP;
         _peerVmknicName = peerVmknicName;
         _sourceVmknicName = sourceVmknicName;
         _smallPingTestSuccessPercentage = smallPingTestSuccessPercentage;
         _largePingTestSuccessPercentage = largePingTestSuccessPercentage;
         _maxLatencyMicroseconds = maxLatencyMicroseconds;
         _onSameIPSubnet = onSameIPSubnet;
      }

      #region VsanHostNetworkPeerHealthResult Members

      public VMHost PeerHost
      {
         get
         {
            return _peerHost;
         }
      }

      public String PeerIP
      {
         get
         {
            return _peerIP;
         }
      }

      public String PeerVmknicName
      {
         get
         {
            return _peerVmknicName;
         }
      }

      public String SourceVmknicName
      {
         get
         {
            return _sourceVmknicName;
         }
      }

      public int? SmallPingTestSuccessPercentage
      {
         get
         {
            return _smallPingTestSuccessPercentage;
         }
      }

      public int? LargePingTestSuccessPercentage
      {
         get
         {
            return _largePingTestSuccessPercentage;
         }
      }

      public Int64? MaxLatencyMicroseconds
      {
         get
         {
            return _maxLatencyMicroseconds;
         }
      }

      public bool? OnSameIPSubnet
      {
         get
         {
            return _onSameIPSubnet;
         }
      }

      #endregion
   }

   internal class VsanKeyManagementServerHealthImpl : VsanKeyManagementServerHealthInterop
   {
      /// <summary>
      /// Health of one key management server: its trust, connection and certificate health strings,
      /// any error text, and the certificate expiry date when known.
      /// </summary>
      private readonly KeyManagementServer _keyManagementServer;
      private readonly String _trustHealth;
      private readonly String _connectionStatus;
      private readonly String _error;
      private readonly String _certificateHealth;
      /// <summary>
      /// Nullable so an unknown expiry stays null instead of defaulting to DateTime.MinValue.
      /// </summary>
      private readonly DateTime? _certificateExpiryDate;
      /// <summary>
      /// Stores each value as given; none of the health strings or the error is derived from
      /// another here.
      /// </summary>
      public VsanKeyManagementServerHealthImpl(
         KeyManagementServer keyManagementServer, String trustHealth, String connectionStatus,
         String error, String certificateHealth, DateTime? certificateExpiryDate)
      {
         _keyManagementServer = keyManagementServer;
         _trustHealth = trustHealth;
         _connectionStatus = connectionStatus;
         _error = error;
         _certificateHealth = certificateHealth;
         _certificateExpiryDate = certificateExpiryDate;

      }
      public KeyManagementServer KeyManagementServer
      {
         get { return _keyManagementServer; }
      }

      public string TrustHealth
      {
         get { return _trustHealth; }
      }

      public string ConnectionStatus
      {
         get { return _connectionStatus; }
      }

      public string Error
      {
         get { return _error; }
      }

      public string CertificateHealth
      {
         get { return _certificateHealth; }
      }

      public DateTime? CertificateExpiryDate
      {
         get { return _certificateExpiryDate; }
      }
   }

   internal class VsanKeyProviderHealthImpl : VsanKeyProviderHealthInterop
   {
      /// <summary>
      /// Health of a key provider as a whole, with the nested health records of its key management
      /// servers and its own client certificate status.
      /// </summary>
      private readonly KeyProvider _keyProvider;
      /// <summary>
      /// Backs OverallHealth and is filled from the constructor parameter overallHealth.
      /// </summary>
      private readonly String _overalllHealth;
      private readonly String _error;
      private readonly String _clientCertificateHealth;
      /// <summary>
      /// Nullable like the server certificate expiry, so an unknown client certificate expiry stays
      /// null.
      /// </summary>
      private readonly DateTime? _clientCertificateExpiryDate;
      private readonly VsanKeyManagementServerHealth[] _keyManagementServerHealth;

      public VsanKeyProviderHealthImpl(
         KeyProvider keyProvider, String overallHealth, String error, String clientCertificateHealth,
         DateTime? clientCertificateExpiryDate, VsanKeyManagementServerHealth[] keyManagementServerHealth)
      {
         _keyProvider = keyProvider;
         _overalllHealth = overallHealth;
         _error = error;
         _clientCertificateHealth = clientCertificateHealth;
         _clientCertificateExpiryDate = clientCertificateExpiryDate;
         _keyManagementServerHealth = keyManagementServerHealth;

      }
      public KeyProvider KeyProvider
      {
         get { return _keyProvider; }
      }

      public string Error
      {
         get { return _error; }
      }

      public string ClientCertificateHealth
      {
         get { return _clientCertificateHealth; }
      }

      public DateTime? ClientCertificateExpiryDate
      {
         get { return _clientCertificateExpiryDate; }
      }

      public string OverallHealth
      {
         get { return _overalllHealth; }
      }

      public VsanKeyManagementServerHealth[] KeyManagementServerHealth
      {
         get { return _keyManagementServerHealth; }
      }

      /// <summary>
      /// Returns the same object as KeyProvider but first writes an obsolete warning through
      /// MessageHelper with a resource string, so every read repeats the warning. Reading
      /// KeyProvider gives the same value with no warning.
      /// </summary>
      public KeyProvider KmsCluster
      {
         get
         {
            MessageHelper.WriteObsoleteWarning(Strings.VsanImpl_VsanKeyProviderHealthImpl_KmsCluster_Obsolete, true);
            return _keyProvider;
         }
      }
   }

   internal class VsanLimitHealthResultImpl : VsanLimitHealthResultInterop
   {
      /// <summary>
      /// Cluster-wide limit check: overall health strings and issue flag, per-host limit results,
      /// hosts that could not be reached, and host failure simulation results.
      /// </summary>
      private readonly VsanHostLimitHealthResult[] _hostResult;
      private readonly VMHost[] _hostCommunicationFailure;
      private readonly String _componentLimitHealth;
      private readonly String _diskFreeSpaceHealth;
      private readonly bool _issueFound;
      private readonly String _readCacheFreeReservationHealth;
      private readonly VsanHostFailureSimulationLimitResult[] _hostFailureSimulationResult;

      /// <summary>
      /// The two cluster health strings come before the host array here, whereas the per-host class
      /// puts the host first. Nothing replaces a null array with an empty one, so readers of
      /// HostResult, HostCommunicationFailure and HostFailureSimulationResult must handle null.
      /// </summary>
      public VsanLimitHealthResultImpl(String componentLimitHealth,
         String diskFreeSpaceHealth,
         VsanHostLimitHealthResult[] hostResult,
         VMHost[] hostCommunicationFailure,
         bool issueFound,
         String readCacheFreeReservationHealth,
         VsanHostFailureSimulationLimitResult[] hostFailureSimulationResult
         )
      {
         _componentLimitHealth = componentLimitHealth;
         _diskFreeSpaceHealth = diskFreeSpaceHealth;
         _hostResult = hostResult;
         _hostCommunicationFailure = hostCommunicationFailure;
         _issueFound = issueFound;
         _readCacheFreeReservationHealth = readCacheFreeReservationHealth;
         _hostFailureSimulationResult = hostFailureSimulationResult;


      }

      #region VsanLimitHealthResult Members

      public String ComponentLimitHealth
      {
         get
         {
            return _componentLimitHealth;
         }
      }

      public String DiskFreeSpaceHealth
      {
         get
         {
            return _diskFreeSpaceHealth;
         }
      }

      public VsanHostLimitHealthResult[] HostResult
      {
         get
         {
            return _hostResult;
         }
      }

      public VMHost[] HostCommunicationFailure
      {
         get { return _hostCommunicationFailure; }
      }

      /// <summary>
      /// A plain bool here, while the network result uses bool?; code that reads both results
      /// through a shared path must treat the two types differently.
      /// </summary>
      public bool IssueFound
      {
         get
         {
            return _issueFound;
         }
      }

      public String ReadCacheFreeReservationHealth
      {
         get
         {
            return _readCacheFreeReservationHealth;
         }
      }

      public VsanHostFailureSimulationLimitResult[] HostFailureSimulationResult
      {
         get
         {
            return _hostFailureSimulationResult;
         }
      }

      #endregion
   }

   internal class VsanNetworkHealthResultImpl : VsanNetworkHealthResultInterop
   {
      /// <summary>
      /// Cluster-wide network check: per-host results, five host lists for hosts that failed or
      /// were set apart for different reasons, partitions, and nullable summary flags.
      /// </summary>
      private readonly VsanHostNetworkHealthResult[] _hostResult;
      /// <summary>
      /// The field names use the plural "hosts" while the getters are singular, such as
      /// HostCommunicationFailure and HostDisconnected; each getter returns its matching field.
      /// </summary>
      private readonly VMHost[] _hostsCommFailure;
      private readonly VMHost[] _hostsDisconnected;
      private readonly VMHost[] _hostsInEsxMaintenanceMode;
      private readonly VMHost[] _hostsInVsanMaintenanceMode;
      private readonly VMHost[] _hostsWithVsanDisabled;
      private readonly bool? _issueFound;
      private readonly bool? _largePingTestSuccess;
      private readonly bool? _matchingIPSubnets;
      private readonly bool? _matchingMulticastConfig;
      /// <summary>
      /// Exposed as NetworkPartition.
      /// </summary>
      private readonly VsanClusterNetworkPartition[] _partitions;
      private readonly bool? _pingTestSuccess;
      private readonly bool? _potentialMulticastIssue;
      private readonly bool? _vsanVmknicPresent;

      /// <summary>
      /// Fourteen positional parameters, including five VMHost arrays and seven bool? flags. A
      /// swapped argument of the same type still compiles, so call sites must keep this exact
      /// order. partitions sits between matchingMulticastConfig and pingTestSuccess.
      /// </summary>
      public VsanNetworkHealthResultImpl(
         VsanHostNetworkHealthResult[] hostResult,
         VMHost[] hostsCommFailure,
         VMHost[] hostsDisconnected,
         VMHost[] hostsInEsxMaintenanceMode,
         VMHost[] hostsInVsanMaintenanceMode,
         VMHost[] hostsWithVsanDisabled,
         bool? issueFound,
         bool? largePingTestSuccess,
         bool? matchingIPSubnets,
         bool? matchingMulticastConfig,
         VsanClusterNetworkPartition[] partitions,
         bool? pingTestSuccess,
         bool? potentialMulticastIssue,
         bool? vsanVmknicPresent
         )
      {
         _hostResult = hostResult;
         _hostsCommFailure = hostsCommFailure;
         _hostsDisconnected = hostsDisconnected;
         _hostsInEsxMaintenanceMode = hostsInEsxMaintenanceMode;
         _hostsInVsanMaintenanceMode = hostsInVsanMaintenanceMode;
         _hostsWithVsanDisabled = hostsWithVsanDisabled;
         _issueFound = issueFound;
         _largePingTestSuccess = largePingTestSuccess;
         _matchingIPSubnets = matchingIPSubnets;
         _matchingMulticastConfig = matchingMulticastConfig;
         _partitions = partitions;
         _pingTestSuccess = pingTestSuccess;
         _potentialMulticastIssue = potentialMulticastIssue;
         _vsanVmknicPresent = vsanVmknicPresent;
      }

      #region VsanNetworkHealthResult Members

      public VsanHostNetworkHealthResult[] HostResult
      {
         get
         {
            return _hostResult;
         }
      }

      public VMHost[] HostCommunicationFailure
      {
         get
         {
            return _hostsCommFailure;
         }
      }

      public VMHost[] HostDisconnected
      {
         get
         {
            return _hostsDisconnected;
         }
      }

      public VMHost[] HostInEsxMaintenanceMode
      {
         get
         {
            return _hostsInEsxMaintenanceMode;
         }
      }

      public VMHost[] HostInVsanMaintenanceMode
      {
         get
         {
            return _hostsInVsanMaintenanceMode;
         }
      }

      public VMHost[] HostWithVsanDisabled
      {
         get
         {
            return _hostsWithVsanDisabled;
         }
      }

      public bool? IssueFound
      {
         get { return _issueFound; }
      }

      public bool? LargePingTestSuccess
      {
         get { return _largePingTestSuccess; }
      }

      public bool? MatchingIPSubnets
      {
         get { return _matchingIPSubnets; }
      }

      public bool? MatchingMulticastConfig
      {
         get { return _matchingMulticastConfig; }
      }

      /// <summary>
      /// Returns _partitions as passed; the getter name and field name differ, but no conversion
      /// happens.
      /// </summary>
      public VsanClusterNetworkPartition[] NetworkPartition
      {
         get { return _partitions; }
      }

      public bool? PingTestSuccess
      {
         get { return _pingTestSuccess; }
      }

      public bool? PotentialMulticastIssue
      {
         get { return _potentialMulticastIssue; }
      }

      public bool? VsanVmknicPresent
      {
         get { return _vsanVmknicPresent; }
      }

      #endregion
   }

   /// <summary>
   /// Plain health record for one resource: a health string, the resource it applies to and a
   /// description. The private setters mean only the constructor assigns them.
   /// </summary>
   public class VsanResourceHealthImpl : VsanResourceHealthInterop
   {
      public VsanResourceHealthImpl(String health, String resource, String description)
      {
         Health = health;
         Resource = resource;
         Description = description;
      }

      #region VsanResourceHealth Members

      public String Health { get; private set; }
      public String Resource { get; private set; }
      public String Description { get; private set; }
      #endregion
   }
}
