/*
 * Base for volume objects. The constructor hands the id, the name, the fixed type label CnsVolume
 * and the client's connection id to StorageObjectImpl. It keeps the datastore, health, compliance,
 * capacity, metadata, volume type and a raw extension object in readonly fields.
 * FileShareCnsVolumeImpl and VDiskCnsVolumeImpl derive from it; each fixes the volume type and
 * adds its own backing object.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
    class CnsVolumeImpl : StorageObjectImpl, CnsVolumeInterop
    {
      private readonly ViCore.Types.V1.DatastoreManagement.Datastore _datastore;
      private readonly string _healthStatus;
      /// <summary>
      /// Nullable, so a volume with no compliance result carries null rather than the enum's
      /// default value.
      /// </summary>
      private readonly SpbmComplianceStatusType? _complianceStatus;
      /// <summary>
      /// Capacity is in megabytes and nullable; null means no capacity was supplied, which differs
      /// from zero.
      /// </summary>
      private readonly long? _capacityMb;
      private readonly CnsVolumeMetadata _metadata;
      private readonly CnsVolumeType _cnsVolumeType;
      /// <summary>
      /// Kept as a plain object and returned as is, so its shape depends entirely on what the
      /// caller passed.
      /// </summary>
      private readonly object _extensionData;
      public CnsVolumeImpl(
         string id,
         string name,
         EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore datastore,
         string healthStatus, SpbmComplianceStatusType? complianceStatus,
         long? capacityMB,
         CnsVolumeMetadata metadata,
         CnsVolumeType cnsVolumeType,
         StorageClient client,
         object extensionData):
            base(id, name, "CnsVolume", client.VIClient.ConnectionId)
      {
         _healthStatus = healthStatus;
         _extensionData = extensionData;
         _complianceStatus = complianceStatus;
         _capacityMb = capacityMB;
         _metadata = metadata;
         _cnsVolumeType = cnsVolumeType;
         _datastore = datastore;
      }

      public EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore Datastore
      {
         get
         {
            return _datastore;
         }
      }

      public string HealthStatus
      {
         get
         {
            return _healthStatus;
         }
      }
      public SpbmComplianceStatusType? ComplianceStatus
      {
         get
         {
            return _complianceStatus;
         }
      }

      public CnsVolumeMetadata Metadata
      {
         get
         {
            return _metadata;
         }
      }

      public CnsVolumeType CnsVolumeType
      {
         get
         {
            return _cnsVolumeType;
         }
      }

      public long? CapacityMB
      {
         get
         {
            return _capacityMb;
         }
      }

      public void LockUpdates() { }

      public void UnlockUpdates() { }

      public object ExtensionData
      {
         get
         {
            return _extensionData;
         }
      }
    }
}
