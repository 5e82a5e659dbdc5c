using System;
using System.Collections.Generic;
using System.Diagnostics;

using EvteTo.VimAutomation.Storage.Interop.V1.VsanDataProtection;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.VsanDataProtection;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.VsanDataProtection
{
   /// <summary>
   /// The implementation of the vSAN restore point.
   /// </summary>
   internal class VsanRestorePointImpl : StorageObjectCoreImpl, VsanRestorePointInterop, VsanRestorePoint
   {
      #region Fields

      /// <summary>
      /// The storage client.
      /// </summary>
      private readonly StorageClientImpl _client;

      /// <summary>
      /// The cluster of the restore point.
      /// </summary>
      private readonly Cluster _cluster;

      /// <summary>
      /// The time of creation of the restore point.
      /// </summary>
      private readonly DateTime _timeStamp;

      /// <summary>
      /// The restore point id.
      /// </summary>
      private readonly string _id;

      /// <summary>
      /// The restore point's extension data.
      /// </summary>
      private readonly object _extensionData;

      /// <summary>
      /// The vSAN restore point series.
      /// </summary>
      private readonly string _series;

      /// <summary>
      /// The vSAN restore point location type.
      /// </summary>
      private readonly VsanProtectionLocationType _locationType;

      /// <summary>
      /// The vSAN restore point snapshot size in KB.
      /// </summary>
      private readonly decimal _snapshotSizeKB;

      /// <summary>
      /// The vSAN restore point quiescing type.
      /// </summary>
      private readonly VsanQuiescingType _quiescingType;
      #endregion

      /// <summary>
      /// Constructor initializing the object.
      /// </summary>
      /// <param name="client">The storage client.</param>
      /// <param name="cluster">The restore point cluster.</param>
      /// <param name="id">The restore point id.</param>
      /// <param name="locationType">The restore point location type.</param>
      /// <param name="quiescingType">The restore point quiescing type.</param>
      /// <param name="snapshotSizeBytes">The restore point snapshot size.</param>
      /// <param name="timeStamp">The restore point creation time stamp.</param>
      /// <param name="series">The restore point series.</param>
      /// <param name="extensionData">The restore point extension data.</param>
      public VsanRestorePointImpl(StorageClientImpl client,
                                  Cluster cluster,
                                  DateTime timeStamp,
                                  string id,
                                  VsanProtectionLocationType locationType,
                                  VsanQuiescingType quiescingType,
                                  long snapshotSizeBytes,
                                  string series,
                                  object extensionData)
         : base(id, "VsanRestorePoint", client.VIClient.ConnectionId)
      {
         // The base constructor has already read client.VIClient.ConnectionId, so a null client
         // throws before any field is set. The other arguments are stored as given, with no null
         // or range check.
         this._client = client;
         this._cluster = cluster;
         this._timeStamp = timeStamp;
         // The same id is also handed to the base constructor, and Id returns this stored copy.
         this._id = id;
         this._locationType = locationType;
         this._quiescingType = quiescingType;
         // Stored in KB, not bytes, and the decimal division keeps the remainder, so 1536 bytes
         // gives 1.5 and 1000 bytes gives 0.9765625. A negative byte count passes through
         // unchecked as a negative size.
         this._snapshotSizeKB = (decimal)snapshotSizeBytes / 1024m;
         this._series = series;
         this._extensionData = extensionData;
      }

      #region Properties

      /// <summary>
      /// Gets the vSAN restore point series.
      /// </summary>
      internal string Series
      {
         // Step-through keeps the debugger out of these plain field reads.
         [DebuggerStepThrough]
         get
         {
            // Internal only, so series is not part of the public restore point surface.
            return this._series;
         }
      }

      /// <summary>
      /// Gets the restore point cluster.
      /// </summary>
      public Cluster Cluster
      {
         [DebuggerStepThrough]
         get
         {
            return this._cluster;
         }
      }

      /// <summary>
      /// Gets the restore point ID.
      /// </summary>
      public string Id
      {
         [DebuggerStepThrough]
         get
         {
            return this._id;
         }
      }

      /// <summary>
      /// Gets the restore point timestamp.
      /// </summary>
      public DateTime TimeStamp
      {
         [DebuggerStepThrough]
         get
         {
            return this._timeStamp;
         }
      }

      /// <summary>
      /// Gets the restore point location type.
      /// </summary>
      public VsanProtectionLocationType LocationType
      {
         [DebuggerStepThrough]
         get
         {
            return this._locationType;
         }
      }

      /// <summary>
      /// Gets the restore point quiescing type.
      /// </summary>
      public VsanQuiescingType QuiescingType
      {
         [DebuggerStepThrough]
         get
         {
            return this._quiescingType;
         }
      }

      /// <summary>
      /// Gets the restore point snapshot size in KB.
      /// </summary>
      public decimal SnapshotSizeKB
      {
         [DebuggerStepThrough]
         get
         {
            return this._snapshotSizeKB;
         }
      }

      /// <summary>
      /// Gets the restore point extension data.
      /// </summary>
      public object ExtensionData
      {
         [DebuggerStepThrough]
         get
         {
            // Returned as given to the constructor, so callers see the same object the service
            // supplied.
            return this._extensionData;
         }
      }
      #endregion

      #region Public methods

      /// <summary>
      /// Fake lock updates.
      /// </summary>
      public void LockUpdates()
      {
         // Nothing to do here. COM objects wrappers require to have this in the interface.
      }

      /// <summary>
      /// Fake unlock updates.
      /// </summary>
      public void UnlockUpdates()
      {
         // Nothing to do here. COM objects wrappers require to have this in the interface.
      }

      /// <summary>
      /// Gets the VM to which the restore point belongs. It
      /// requires a query to the VDP service.
      /// </summary>
      /// <returns>The list of VMs to which this restore point belongs.</returns>
      public IEnumerable<VirtualMachine> ToVirtualMachine()
      {
         // If VsanDataProtectionService is not a VsanDataProtectionServiceImpl, the cast yields
         // null and the call throws a NullReferenceException rather than returning an empty list.
         return (this._client.VsanDataProtectionService as VsanDataProtectionServiceImpl).GetProtectedVMFromRestorePoint(this);
      }
      #endregion

   }
}
