/*
 * Represents a file share as a storage object built from values gathered elsewhere. The base
 * constructor receives the id, the name, the fixed type name "VsanFileShare" and the client's
 * connection id. The constructor then copies the rest into read-only properties. Permissions,
 * labels, access points, quotas, capacity, storage policy, domain, host and managing entity are
 * held as given and exposed unchanged.
 */
using System;
using EvteTo.VimAutomation.Storage.Interop.V1;
using View = EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using VMODL = EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using System.Collections;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   internal class VsanFileShareImpl : StorageObjectImpl, VsanFileShareInterop
   {
      /// <summary>
      /// Parameter order differs from the base call: id comes after storagePolicy, not first, so
      /// positional callers must place it there. client must be non-null because the base call
      /// reads its connection id.
      /// </summary>
      public VsanFileShareImpl(StorageClient client, Hashtable label, String name, VsanFileShareNetworkPermission[] permission,
                       decimal? hardQuotaGB,decimal? softQuotaGB, SpbmStoragePolicy storagePolicy, String id, VsanFileServiceDomain domain, Hashtable accessPoint,
                        String ipAddress, decimal? usedCapacityGB, string[] vsanObjectUuid, VMHost vmHost, string managingEntity)
         : base(id, name, "VsanFileShare", client.VIClient.ConnectionId)
      {
         this.Label = label;
         this.FileShareNetworkPermission = permission;
         this.HardQuotaGB = hardQuotaGB;
         this.SoftQuotaGB = softQuotaGB;
         this.StoragePolicy = storagePolicy;
         this.FileServiceDomain = domain;
         this.AccessPoint = accessPoint;
         this.IPAddress = ipAddress;
         this.UsedCapacityGB = usedCapacityGB;
         this.VsanObjectUuid = vsanObjectUuid;
         this.VMHost = vmHost;
         this.ManagingEntity = managingEntity;
         this._client = client;
      }
      #region IVsanFileShare members
      /// <summary>
      /// Label and AccessPoint are untyped Hashtables stored by reference, so a caller that later
      /// changes a passed table changes what these properties return.
      /// </summary>
      public Hashtable Label {get; private set;}
      public VsanFileShareNetworkPermission[] FileShareNetworkPermission { get; private set; }
      /// <summary>
      /// Quotas and used capacity are nullable decimals in gigabytes; a null argument stays null
      /// rather than becoming zero.
      /// </summary>
      public decimal? HardQuotaGB { get; private set; }
      public decimal? SoftQuotaGB { get; private set; }
      public SpbmStoragePolicy StoragePolicy { get; private set; }
      public VsanFileServiceDomain FileServiceDomain { get; private set; }
      public Hashtable AccessPoint { get; private set; }
      public string IPAddress { get; private set; }
      public decimal? UsedCapacityGB { get; private set; }
      public string[] VsanObjectUuid { get; private set; }
      public VMHost VMHost { get; private set; }
      public string ManagingEntity { get; private set; }
      private readonly EvteTo.VimAutomation.Storage.Interop.V1.StorageClient _client;
      #endregion
   }
}
