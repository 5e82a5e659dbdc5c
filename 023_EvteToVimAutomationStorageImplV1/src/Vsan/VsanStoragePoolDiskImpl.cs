/*
 * Represents one disk in a host's vSAN storage pool, built from a host SCSI disk record plus state
 * supplied by the caller. The constructors take the device path, SSD flag, queue depth, vSAN UUID
 * and format version from the SCSI disk, and the longer constructor also stores capacity, usage
 * and reservation figures. Most properties return stored values. ScsiLun and VsanStatus instead
 * query the storage service on first use and cache the answer for the object's lifetime.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;
using System.Linq;
using Vim = EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  using ViCore = EvteTo.VimAutomation.ViCore.Types.V1;
  /// <summary>
  /// PowerCLI implementation of StoragePoolDisk.
  /// This is not a real vSphere object, but a "virtual" object that
  /// represents part of the configuration of a host.
  /// </summary>
  internal class VsanStoragePoolDiskImpl : StorageObjectImpl,
    Storage.Interop.V1.Vsan.VsanStoragePoolDiskInterop,
    Types.V1.Vsan.VsanStoragePoolDisk,
    ViCore.ExtensionData
  {
    #region private data
    private readonly Vim.HostScsiDisk _extensionData;
    private readonly string _localizedErrorMessage;
    private readonly Nullable<bool> _isMounted;
    private readonly Nullable<bool> _isEncryped;
    private readonly string _dekId;
    private readonly string _diskCanonicalName;
    private readonly Types.V1.Vsan.VsanStoragePoolDiskType _diskType;
    private readonly VMHost _host;

    // Information on disks with type=capacity
    private readonly Nullable<int> _componentNumber;
    private readonly Nullable<decimal> _capacityGB;
    private readonly Nullable<decimal> _usedPercent;
    private readonly Nullable<decimal> _reservedPercent;
    private readonly Nullable<decimal> _physicalCapacityGB;
    private readonly Nullable<decimal> _physicalUsedPercent;
    private readonly Nullable<decimal> _physicalReservedPercent;
    private readonly Nullable<decimal> _logicalCapacityGB;
    private readonly Nullable<decimal> _logicalUsedPercent;
    private readonly Nullable<decimal> _logicalReservedPercent;
    private readonly Nullable<int> _diskFormatVersion;
    private readonly Nullable<bool> _isSsd;
    private readonly string _uuid;
    private readonly string _devicePath;
    private readonly Nullable<int> _queueDepth;
    /// <summary>
    /// Records that the storage service was queried. It is kept separate from _scsiLun so that a
    /// query that found no LUN, and so left null, is not repeated.
    /// </summary>
    private bool _isScsiLunInitialized;
    private ViCore.Host.Storage.Scsi.ScsiLun _scsiLun;
    #endregion

    #region constructors

    private const string IdFormat = "{0}/{1}";

    /// <summary>
    /// Builds the id as host id, slash, disk UUID: GetId("52a1", "host-10") returns "host-10/52a1".
    /// The UUID comes first in the parameters but last in the string.
    /// </summary>
    public static string GetId(string uuid, string parentHostId)
    {
      return string.Format(IdFormat, parentHostId, uuid);
    }

    /// <summary>
    /// The base constructor runs before the body and dereferences scsiLun.Uuid and host.Id, and the
    /// body reads scsiLun.VsanDiskInfo, so all three must be non-null. The canonical name becomes
    /// the base name, and the type string is fixed. The capacity figures stay null with this
    /// overload.
    /// </summary>
    public VsanStoragePoolDiskImpl(
      Vim.HostScsiDisk scsiLun,
      string connectionId,
      string localizedErrorMessage,
      Nullable<bool> isMounted,
      Nullable<bool> isEncryped,
      string dekId,
      Types.V1.Vsan.VsanStoragePoolDiskType diskType,
      string diskCanonicalName,
      VMHost host)
      : base(GetId(scsiLun.Uuid, host.Id), diskCanonicalName, "VsanStoragePoolDisk", connectionId)
    {
      _host = host;
      _diskType = diskType;
      _extensionData = scsiLun;
      _isMounted = isMounted;
      _isEncryped = isEncryped;
      _dekId = dekId;
      _diskCanonicalName = diskCanonicalName;
      _localizedErrorMessage = localizedErrorMessage;
      _diskFormatVersion = scsiLun.VsanDiskInfo.FormatVersion;
      _devicePath = scsiLun.DevicePath;
      _isSsd = scsiLun.Ssd;
      _uuid = scsiLun.VsanDiskInfo.VsanUuid;
      _queueDepth = scsiLun.QueueDepth;
    }

    /// <summary>
    /// Chains to the shorter constructor first, so the shared fields are set identically, then adds
    /// the capacity figures. These are stored without range checks, so a percent outside 0 to 100
    /// passes through.
    /// </summary>
    public VsanStoragePoolDiskImpl(
      Vim.HostScsiDisk scsiLun,
      string connectionId,
      string localizedErrorMessage,
      Nullable<bool> isMounted,
      Nullable<bool> isEncryped,
      string dekId,
      Types.V1.Vsan.VsanStoragePoolDiskType diskType,
      string diskCanonicalName,
      VMHost host,
      Nullable<int> componentNumber,
      Nullable<decimal> capacityGB,
      Nullable<decimal> usedPercent,
      Nullable<decimal> reservedPercent,
      Nullable<decimal> physicalCapacityGB,
      Nullable<decimal> physicalUsedPercent,
      Nullable<decimal> physicalReservedPercent,
      Nullable<decimal> logicalCapacityGB,
      Nullable<decimal> logicalUsedPercent,
      Nullable<decimal> logicalReservedPercent)
      : this(scsiLun, connectionId, localizedErrorMessage, isMounted,
        isEncryped, dekId, diskType,
        diskCanonicalName, host)
    {
      _componentNumber = componentNumber;
      _capacityGB = capacityGB;
      _usedPercent = usedPercent;
      _reservedPercent = reservedPercent;
      _physicalCapacityGB = physicalCapacityGB;
      _physicalUsedPercent = physicalUsedPercent;
      _physicalReservedPercent = physicalReservedPercent;
      _logicalCapacityGB = logicalCapacityGB;
      _logicalUsedPercent = logicalUsedPercent;
      _logicalReservedPercent = logicalReservedPercent;
    }
    #endregion

    #region Properties
    /// <summary>
    /// On first read, calls GetScsiLun for this host, filtered to this disk's canonical name, and
    /// keeps the first match or null. VsanStatus shares the flag and cache, so whichever is read
    /// first makes the single query. Later changes on the host are not seen.
    /// </summary>
    public ViCore.Host.Storage.Scsi.ScsiLun ScsiLun
    {
      get
      {
        if (!_isScsiLunInitialized)
        {
          _scsiLun = Client.VIClient.StorageService.GetScsiLun(
              Host as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop, null, new[] { this.DiskCanonicalName }, null)
            .FirstOrDefault();
          // The flag is set only after the call returns, so a query that throws leaves it false
          // and the next read tries again.
          _isScsiLunInitialized = true;
        }
        return _scsiLun;
      }
    }

    public string StateErrorMessage
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _localizedErrorMessage;
      }
    }

    public Nullable<bool> IsMounted
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _isMounted;
      }
    }

    public Nullable<bool> IsEncryped
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _isEncryped;
      }
    }

    public string DekId
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _dekId;
      }
    }

    public Types.V1.Vsan.VsanStoragePoolDiskType DiskType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _diskType;
      }
    }

    public string DiskCanonicalName
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _diskCanonicalName;
      }
    }

    public VMHost Host
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _host;
      }
    }

    public void LockUpdates()
    {
    }
    public void UnlockUpdates()
    {
    }

    #endregion

    #region VIObjectCore

    /// <summary>
    /// Returns the HostScsiDisk this object was built from, typed as object, so callers must cast
    /// it to reach its members.
    /// </summary>
    public Object ExtensionData
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return _extensionData;
      }
    }

    #endregion

    #region VIObject

    /// <summary>
    /// IsSsd, DevicePath, Uuid and QueueDepth were copied from the SCSI disk at construction, so
    /// they do not follow later changes to that record.
    /// </summary>
    public Nullable<bool> IsSsd
    {
      get
      {
        return _isSsd;
      }
    }

    public string DevicePath
    {
      get
      {
        return _devicePath;
      }
    }

    public string Uuid
    {
      get
      {
        return _uuid;
      }
    }

    /// <summary>
    /// Uses the same lazy lookup as ScsiLun, then reads _scsiLun.VsanStatus directly and converts
    /// it with ToString, so it needs the lookup to have found a LUN.
    /// </summary>
    public string VsanStatus
    {
      get
      {
        if (!_isScsiLunInitialized)
        {
          _scsiLun = Client.VIClient.StorageService.GetScsiLun(
              Host as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop, null, new[] { this.DiskCanonicalName }, null)
            .FirstOrDefault();
          _isScsiLunInitialized = true;
        }
        return _scsiLun.VsanStatus.ToString();
      }
    }

    public Nullable<int> QueueDepth
    {
      get
      {
        return _queueDepth;
      }
    }


    #endregion

    #region VsanStoragePoolDisk

    public Nullable<int> DiskFormatVersion
    {
      get
      {
        return _diskFormatVersion;
      }
    }

    /// <summary>
    /// NumComponent, the capacity and the plain, physical and logical used and reserved percentages
    /// are null unless the longer constructor received them.
    /// </summary>
    public Nullable<int> NumComponent
    {
      get
      {
        return _componentNumber;
      }
    }

    public Nullable<decimal> CapacityGB
    {
      get
      {
        return _capacityGB;
      }
    }

    public Nullable<decimal> UsedPercent
    {
      get
      {
        return _usedPercent;
      }
    }

    public Nullable<decimal> ReservedPercent
    {
      get
      {
        return _reservedPercent;
      }
    }

    public Nullable<decimal> PhysicalCapacityGB
    {
      get
      {
        return _physicalCapacityGB;
      }
    }

    public Nullable<decimal> PhysicalUsedPercent
    {
      get
      {
        return _physicalUsedPercent;
      }
    }

    public Nullable<decimal> PhysicalReservedPercent
    {
      get
      {
        return _physicalReservedPercent;
      }
    }

    public Nullable<decimal> LogicalCapacityGB
    {
      get
      {
        return _logicalCapacityGB;
      }
    }

    public Nullable<decimal> LogicalUsedPercent
    {
      get
      {
        return _logicalUsedPercent;
      }
    }

    public Nullable<decimal> LogicalReservedPercent
    {
      get
      {
        return _logicalReservedPercent;
      }
    }

    #endregion
  }
}
