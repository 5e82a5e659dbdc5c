/*
 * Represents one physical disk in a vSAN disk group, built from a host SCSI disk record. The id
 * joins the group's host id and the disk uuid. The first constructor fills the identity and device
 * fields, and the second chains to it and adds the per-disk usage figures. The ScsiLun property
 * fetches its value through the client's storage service on first read and caches it in _scsiLun,
 * using _isScsiLunInitialized as the flag.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VimType = EvteTo.Vim;
using IfcStorageType = EvteTo.VimAutomation.Storage.Types.V1;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using VICoreHostsType = EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanDiskImpl : StorageObjectImpl, VsanDiskInterop
   {
      /// <summary>
      /// Holds the full HostScsiDisk passed in, returned as an object through ExtensionData.
      /// </summary>
      readonly private VimType.HostScsiDisk _extensionData;
      const string IdFormat = "{0}/{1}";
      readonly private VsanDiskGroup _vsanDiskGroup;
      readonly private bool? _isSsd;
      readonly private string _devicePath;
      readonly private string _uuid;
      readonly private bool? _isCacheDisk;
      readonly private Int32? _diskFormatVersion;
      /// <summary>
      /// Together with _isScsiLunInitialized, this caches the result of the first ScsiLun read. It
      /// is the only non-readonly data and changes at most once.
      /// </summary>
      private ScsiLun _scsiLun = null;
      private readonly int _componentNumber;
      private readonly decimal? _capacityGB;
      private readonly decimal? _usedPercent;
      private readonly decimal? _reservedPercent;
      private readonly decimal? _physicalCapacityGB;
      private readonly decimal? _physicalUsedPercent;
      private readonly decimal? _physicalReservedPercent;
      private readonly decimal? _logicalCapacityGB;
      private readonly decimal? _logicalUsedPercent;
      private readonly decimal? _logicalReservedPercent;
      private bool _isScsiLunInitialized;
      
      /// <summary>
      /// The id is built from vsanDiskGroup.VMHost.Id and the disk uuid, so the group, its host and
      /// hostScsiDisk must not be null. For example, host "H1" with uuid "U9" gives "H1/U9". The
      /// name is the disk's canonical name. The usage fields keep their defaults here: NumComponent
      /// is 0 and every capacity and percent value is null.
      /// </summary>
      public VsanDiskImpl(VsanDiskGroup vsanDiskGroup, VimType.HostScsiDisk hostScsiDisk, bool? isCacheDisk, string connectionId)
         : base(
              string.Format(IdFormat, vsanDiskGroup.VMHost.Id, hostScsiDisk.Uuid),
              hostScsiDisk.CanonicalName, "VsanDisk", connectionId)
      {
         _vsanDiskGroup = vsanDiskGroup;
         _isCacheDisk = isCacheDisk;
         _isScsiLunInitialized = false;
         _extensionData = hostScsiDisk;
         _isSsd = hostScsiDisk.Ssd;
         _uuid = hostScsiDisk.Uuid;
         _devicePath = hostScsiDisk.DevicePath;
         // Without VsanDiskInfo, DiskFormatVersion stays null instead of failing.
         if (hostScsiDisk.VsanDiskInfo != null)
         {
            _diskFormatVersion = hostScsiDisk.VsanDiskInfo.FormatVersion;
         }
      }
      /// <summary>
      /// diskusage cmdlet ctor
      /// </summary>
      public VsanDiskImpl(VsanDiskGroup vsanDiskGroup, VimType.HostScsiDisk hostScsiDisk, bool? isCacheDisk, string connectionId,
                          int componentNumber, decimal? capacityGB, decimal? usedPercent, decimal? reservedPercent, decimal
                          ? physicalCapacityGB, decimal? physicalUsedPercent, decimal? physicalReservedPercent, decimal?
                          logicalCapacityGB, decimal? logicalUsedPercent, decimal? logicalReservedPercent)
         : this(vsanDiskGroup, hostScsiDisk, isCacheDisk, connectionId)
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

      // ExtensionData
      public object ExtensionData { get { return _extensionData; } }
      // ~ExtensionData

      public VsanDiskGroup VsanDiskGroup { get { return _vsanDiskGroup; } }
      public bool? IsCacheDisk { get { return _isCacheDisk; } }
      /// <summary>
      /// Returns the inherited Name, which the base constructor received as the disk's canonical
      /// name.
      /// </summary>
      public string CanonicalName{ get{ return Name;} }
      public bool? IsSsd { get { return _isSsd; } }
      public string DevicePath { get { return _devicePath; } }
      public string Uuid { get { return _uuid; } }
      /// <summary>
      /// Gets the ScsiLun for this device. This value is lazy loaded.
      /// </summary>
      public ScsiLun ScsiLun
      {
         get
         {
            // The flag is set only after the call returns. So a null result from FirstOrDefault is
            // cached and not fetched again, but if GetScsiLun throws, the flag stays false and the
            // next read tries again.
            if (!_isScsiLunInitialized)
            {
               // Looks up LUNs on the group's host by canonical name and takes the first match, or
               // null if none. The host is passed with an as-cast, so a host that does not
               // implement VMHostInterop is passed as null.
               _scsiLun = Client.VIClient.StorageService.GetScsiLun(VsanDiskGroup.VMHost as VMHostInterop, null, new[] { CanonicalName }, null).FirstOrDefault();
               _isScsiLunInitialized = true;
            }
            return _scsiLun;
         }
      }
      public Int32? DiskFormatVersion { get { return _diskFormatVersion; } }
      /// <summary>
      /// Part of the disk usage output
      /// </summary>
      public int NumComponent { get { return _componentNumber; } }
      public decimal? CapacityGB { get { return _capacityGB; } }
      public decimal? UsedPercent { get { return _usedPercent; } }
      public decimal? ReservedPercent { get { return _reservedPercent; } }
      public decimal? PhysicalCapacityGB { get { return _physicalCapacityGB; } }
      public decimal? PhysicalUsedPercent { get { return _physicalUsedPercent; } }
      public decimal? PhysicalReservedPercent { get { return _physicalReservedPercent; } }
      /// <summary>
      /// the data is already multipied by deduplication factor, so dedup factor
      /// is not included.
      /// </summary>
      public decimal? LogicalCapacityGB { get { return _logicalCapacityGB; } }
      public decimal? LogicalUsedPercent { get { return _logicalUsedPercent; } }
      public decimal? LogicalReservedPercent { get { return _logicalReservedPercent; } }

      /// <summary>
      /// The lazy host group splits at the first slash, so "H1/U9/x" gives host "H1" and disk uuid
      /// "U9/x". Input with no slash returns false with both outputs null. Note that the host
      /// output comes first here, the opposite order from VsanDiskGroupImpl.TryParseId.
      /// </summary>
      public static bool TryParseId(string id, out string parentHostId, out string diskUuid)
      {
         Regex idRegex = new Regex(@"^(?<host>.*?)/(?<uuid>.*)$");
         Match idRegexGroup = idRegex.Match(id);
         if (!idRegexGroup.Success)
         {
            parentHostId = null;
            diskUuid = null;
            return false;
         }
         parentHostId = idRegexGroup.Groups["host"].Value;
         diskUuid = idRegexGroup.Groups["uuid"].Value;
         return true;
      }

      /// <summary>
      /// This method and UnlockUpdates have empty bodies, so they have no effect.
      /// </summary>
      public void LockUpdates()
      {
      }

      public void UnlockUpdates()
      {
      }

   }
}
