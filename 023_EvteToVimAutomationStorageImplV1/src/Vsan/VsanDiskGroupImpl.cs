/*
 * Represents a vSAN disk group on a host, keyed by the uuid of the mapping's SSD. GetId and
 * TryParseId convert between a uuid with its parent host id and the combined "host/uuid" id. The
 * constructor uses GetId, so ids built here can be split again by TryParseId. The raw disk mapping
 * is kept and exposed as ExtensionData.
 */
using System;
using System.Text.RegularExpressions;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VimType = EvteTo.Vim;
using IfcStorageType = EvteTo.VimAutomation.Storage.Types.V1;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanDiskGroupImpl : StorageObjectImpl, VsanDiskGroupInterop
   {
      /// <summary>
      /// The parent host id comes first, then the SSD uuid, separated by a slash.
      /// </summary>
      private const string IdFormat = "{0}/{1}";

      /// <summary>
      /// The display name shows only the SSD uuid, for example "Disk group (abc)".
      /// </summary>
      private const string NameFormat = "Disk group ({0})";

      private readonly VMHost _vmHost;
      private readonly VimType.VsanHostDiskMapping _extensionData;
      private readonly string _uuid;
      private readonly VsanType.VsanDiskGroupType _diskGroupType;
      private readonly Int32? _diskFormatVersion;
      private readonly bool _isMounted;

      /// <summary>
      /// The arguments are uuid then host, but the output puts the host first. For example,
      /// GetId("abc", "host-1") returns "host-1/abc".
      /// </summary>
      public static string GetId(string uuid, string parentHostId)
      {
         return string.Format(IdFormat, parentHostId, uuid);
      }

      /// <summary>
      /// The lazy host group stops at the first slash, so "host-1/abc/def" gives host "host-1" and
      /// uuid "abc/def". An id with no slash fails, and both outputs are set to null. Unlike
      /// VsanDiskImpl.TryParseId, the uuid output comes first here.
      /// </summary>
      public static bool TryParseId(string id, out string uuid, out string parentHostId)
      {
         Regex idRegex = new Regex(@"^(?<host>.*?)/(?<uuid>.*)$");
         Match idRegexGroup = idRegex.Match(id);
         if (!idRegexGroup.Success)
         {
            parentHostId = null;
            uuid = null;
            return false;
         }
         parentHostId = idRegexGroup.Groups["host"].Value;
         uuid = idRegexGroup.Groups["uuid"].Value;
         return true;
      }

      /// <summary>
      /// Both the id and the name are read from vsanHostDiskMapping.Ssd.Uuid, so the mapping, its
      /// Ssd and the host must not be null. isAllFlash and isMounted default to false, so omitting
      /// them gives a hybrid, unmounted group.
      /// </summary>
      public VsanDiskGroupImpl(VMHost host, VimType.VsanHostDiskMapping vsanHostDiskMapping,
                               Int32? diskFormatVersion, string connectionId, bool isAllFlash = false,
                               bool isMounted = false)
         : base(
               GetId(vsanHostDiskMapping.Ssd.Uuid, host.Id),
               string.Format(NameFormat, vsanHostDiskMapping.Ssd.Uuid),
               "VsanDiskGroup", connectionId)
      {
         _vmHost = host;
         _extensionData = vsanHostDiskMapping;
         _uuid = vsanHostDiskMapping.Ssd.Uuid;
         // There are only two outcomes: true gives AllFlash, and false, including the default,
         // gives Hybrid.
         _diskGroupType = (isAllFlash ? VsanDiskGroupType.AllFlash : VsanDiskGroupType.Hybrid);
         _isMounted = isMounted;
         _diskFormatVersion = diskFormatVersion;
      }

      public VMHost VMHost
      {
         get { return _vmHost; }
      }

      public string Uuid
      {
         get { return _uuid; }
      }

      public VsanDiskGroupType DiskGroupType
      {
         get { return _diskGroupType; }
      }

      public Int32? DiskFormatVersion
      {
         get { return _diskFormatVersion; }
      }

      public bool IsMounted
      {
         get { return _isMounted; }
      }

      // ExtensionData
      public object ExtensionData { get { return _extensionData; } }
      // ~ExtensionData

      public void LockUpdates()
      {
      }

      /// <summary>
      /// This method and LockUpdates have empty bodies, so calling them changes no state.
      /// </summary>
      public void UnlockUpdates()
      {
      }
   }
}
