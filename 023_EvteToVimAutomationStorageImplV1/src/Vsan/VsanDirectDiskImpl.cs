/*
 * Represents one vSAN direct disk on a host as a read-only record built in one step. The
 * constructor derives the object id from the host id and the disk uuid, passes the canonical name
 * and the label "VsanObject" to the base class, and copies every capacity, device and mount detail
 * into readonly fields. Each property then returns its field, except DiskCanonicalName, which
 * reads the inherited Name.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VimType = EvteTo.Vim;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanDirectDiskImpl : StorageObjectImpl, VsanDirectDiskInterop
   {
      private readonly VMHost _host;
      private readonly decimal? _usedCapacityGB;
      private readonly string _devicePath;
      private readonly bool? _isSsd;
      private readonly bool? _isLocalDisk;
      private readonly string _scsiDiskType;
      /// <summary>
      /// The array is stored by reference, so if the caller changes its elements later,
      /// OperationState shows the change.
      /// </summary>
      private readonly string[] _operationState;
      private readonly string _diskCanonicalName;
      private readonly string _vendor;
      private readonly string _model;
      private readonly int? _blockSize;
      private readonly string _mountAccessMode;
      private readonly bool? _isMounted;
      private readonly bool? _isMountAccessible;
      private readonly string _mountInaccessibleReason;
      private readonly string _mountPath;
      private readonly string _mountFailedReason;

      /// <summary>
      /// The host id comes first and the disk uuid second, so disks on different hosts get
      /// different ids even when their uuids match.
      /// </summary>
      private const string IdFormat = "{0}/{1}";

      /// <summary>
      /// The base id is built from host.Id, so host must not be null. For example, host id "H1" and
      /// uuid "U9" give the id "H1/U9". The uuid is used only for this id and is not kept in a
      /// field.
      /// </summary>
      public VsanDirectDiskImpl(VMHost host, decimal? usedCapacityGB, string devicePath, bool? isSsd,
                bool? isLocalDisk, string scsiDiskType, string uuid, string[] operationState, string diskCanonicalName,
                string vendor, string model, int? blockSize, string mountAccessMode, bool? isMounted,
                bool? isMountAccessible, string mountInaccessibleReason, string mountPath,
                string mountFailedReason, string connectionId)
         : base(string.Format(IdFormat, host.Id, uuid), diskCanonicalName, "VsanObject", connectionId)
      {
         _host = host;
         _usedCapacityGB = usedCapacityGB;
         _devicePath = devicePath;
         _isSsd = isSsd;
         _isLocalDisk = isLocalDisk;
         _scsiDiskType = scsiDiskType;
         _operationState = operationState;
         _diskCanonicalName = diskCanonicalName;
         // Sets the inherited name field to the canonical name, the same value already passed to
         // the base constructor as the name.
         _name = diskCanonicalName;
         _vendor = vendor;
         _model = model;
         _blockSize = blockSize;
         _mountAccessMode = mountAccessMode;
         _isMounted = isMounted;
         _isMountAccessible = isMountAccessible;
         _mountInaccessibleReason = mountInaccessibleReason;
         _mountPath = mountPath;
         _mountFailedReason = mountFailedReason;
      }

      public VMHost Host => _host;

      public decimal? UsedCapacityGB => _usedCapacityGB;

      public string DevicePath => _devicePath;

      public bool? IsSsd => _isSsd;

      public bool? IsLocalDisk => _isLocalDisk;

      public string ScsiDiskType => _scsiDiskType;

      public string[] OperationState => _operationState;

      /// <summary>
      /// Reads the inherited Name, which the constructor set to the canonical name. It does not
      /// read _diskCanonicalName.
      /// </summary>
      public string DiskCanonicalName => Name;

      public string Vendor => _vendor;

      public string Model => _model;

      public int? BlockSize => _blockSize;

      public string MountAccessMode => _mountAccessMode;

      public bool? IsMounted => _isMounted;

      public bool? IsMountAccessible => _isMountAccessible;

      public string MountInaccessibleReason => _mountInaccessibleReason;

      public string MountPath => _mountPath;

      public string MountFailedReason => _mountFailedReason;
   }
}
