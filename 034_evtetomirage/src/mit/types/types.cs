/*
 * Data contracts exchanged with the server: ids and versions, query and batch results,
 * provisioning and migration targets, and the detail records that the EvteTo.Mirage.Types wrappers
 * copy from. Only members marked DataMember are serialized, and each takes its wire name from its
 * property name, so renaming a property changes the contract. The ToString overrides of Id,
 * ImageVersion and ImageId are not sent; they only build text forms of these values.
 */
using System.Runtime.Serialization;
using evteto.mirage.mit.faults;

namespace evteto.mirage.mit.types
{
  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class Id {
  	[DataMember] public long IdValue { get; set; }
  	/// <summary>
  	/// Renders only the number, e.g. IdValue 42 gives "42".
  	/// </summary>
  	public override string ToString() { return IdValue.ToString(); }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ImageVersion {
  	[DataMember] public int Major { get; set; }
  	[DataMember] public int Minor { get; set; }
  	/// <summary>
  	/// Major 3 and Minor 1 give "3.1".
  	/// </summary>
  	public override string ToString() { return Major + "." + Minor; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ImageId {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public ImageVersion Version { get; set; }
  	/// <summary>
  	/// Id 42 with Version 3.1 gives "42-3.1"; without a Version only "42".
  	/// </summary>
  	public override string ToString() { return Version == null ? Id.ToString() : Id + "-" + Version; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ServerVersion {
  	[DataMember] public int Major { get; set; }
  	[DataMember] public int Minor { get; set; }
  	[DataMember] public int Build { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ServerInformation {
  	[DataMember] public ServerVersion Version { get; set; }
  	[DataMember] public int BatchOperationMaximum { get; set; }
  }

  /// <summary>
  /// Elements is typed object[], so every concrete record a query can return must be listed here
  /// for the serializer to read it; a type not listed cannot be deserialized.
  /// </summary>
  [DataContract(Namespace = "evteto.mirage.mit.types")]
  [KnownType(typeof(CvdDetails)), KnownType(typeof(LayerDetails)), KnownType(typeof(PolicyDetails)), KnownType(typeof(VolumeDetails))]
  [KnownType(typeof(DeviceDetails)), KnownType(typeof(CollectionDetails)), KnownType(typeof(AssignmentDetails)), KnownType(typeof(CvdDownloadOnlyMigrationDetails))]
  public class QueryResult {
  	[DataMember] public object[] Elements { get; set; }
  	[DataMember] public bool NextPageAvailable { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class OperationResult {
  	[DataMember] public bool Success { get; set; }
  	[DataMember] public MethodFault Fault { get; set; }
  	/// <summary>
  	/// Result is typed object and Fault is the MethodFault base, so the concrete runtime types
  	/// decide what a caller finds in them.
  	/// </summary>
  	[DataMember] public object Result { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class BatchResult {
  	[DataMember] public OperationResult[] results { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class MachineIdentityInfo {
  	[DataMember] public bool DomainMember { get; set; }
  	[DataMember] public string DomainOrWorkgroupName { get; set; }
  	[DataMember] public string OU { get; set; }
  	[DataMember] public string User { get; set; }
  	[DataMember] public string Password { get; set; }
  	[DataMember] public string MachineName { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ProvisionTarget {
  	[DataMember] public Id PendingDeviceId { get; set; }
  	/// <summary>
  	/// ProvisionTarget names a pending device by id and MigrationTarget names a CVD, each carrying
  	/// the same MachineIdentityInfo shape.
  	/// </summary>
  	[DataMember] public MachineIdentityInfo IdentityInfo { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class MigrationTarget {
  	[DataMember] public Id CvdId { get; set; }
  	[DataMember] public MachineIdentityInfo IdentityInfo { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class PolicyDetails {
  	[DataMember] public ImageId ImageId { get; set; }
  	[DataMember] public string Name { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class LayerDetails {
  	[DataMember] public ImageId ImageId { get; set; }
  	[DataMember] public string Name { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class VolumeDetails {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public string Name { get; set; }
  	[DataMember] public string Path { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class DeviceDetails {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public string Name { get; set; }
  	[DataMember] public string UserName { get; set; }
  	[DataMember] public string ModelName { get; set; }
  	[DataMember] public string VendorName { get; set; }
  	[DataMember] public query.OsVersion OS { get; set; }
  	[DataMember] public bool Connected { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class CollectionDetails {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public string Name { get; set; }
  	[DataMember] public string Description { get; set; }
  }

  /// <summary>A CVD with no DeviceId is archived.</summary>
  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class CvdDetails {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public string Name { get; set; }
  	[DataMember] public string UserName { get; set; }
  	/// <summary>
  	/// CvdInfo passes a null DeviceId on as null rather than formatting it.
  	/// </summary>
  	[DataMember] public Id DeviceId { get; set; }
  	[DataMember] public bool Connected { get; set; }
  	/// <summary>
  	/// query.ClientState and query.OsVersion resolve to the evteto.mirage.mit.query namespace;
  	/// CvdInfo converts them by member name into the enums it uses and falls back to their default
  	/// value.
  	/// </summary>
  	[DataMember] public query.ClientState ClientState { get; set; }
  	[DataMember] public query.OsVersion OS { get; set; }
  	[DataMember] public ImageVersion MachineVersion { get; set; }
  	[DataMember] public PolicyDetails Policy { get; set; }
  	[DataMember] public LayerDetails BaseLayer { get; set; }
  	/// <summary>
  	/// May be null; CvdInfo treats a null AppLayers as an empty array.
  	/// </summary>
  	[DataMember] public LayerDetails[] AppLayers { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class CvdDownloadOnlyMigrationDetails {
  	[DataMember] public Id CvdId { get; set; }
  	/// <summary>
  	/// A plain string, so a status value the client has no enum member for still deserializes.
  	/// </summary>
  	[DataMember] public string DownloadOnlyMigrationStatus { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class AssignmentDetails {
  	[DataMember] public Id Id { get; set; }
  	[DataMember] public Id CvdId { get; set; }
  	[DataMember] public string CvdName { get; set; }
  	[DataMember] public string LayerName { get; set; }
  	[DataMember] public string UserName { get; set; }
  	/// <summary>
  	/// AssignmentInfo parses Status and Type into enums by name, and TaskName through
  	/// TaskTypeUtils.
  	/// </summary>
  	[DataMember] public string Status { get; set; }
  	[DataMember] public string Type { get; set; }
  	[DataMember] public string TaskName { get; set; }
  }

  [DataContract(Namespace = "evteto.mirage.mit.types")]
  public class ClientEvent {
  	[DataMember] public ClientEventType Type { get; set; }
  }
}
