/*
 * Describes one component that is resyncing: its cluster, the entity it belongs to, the disk, the
 * storage policy, the remaining data in GB, the estimated minutes left and the uuid. Values are
 * stored once through the internal constructor and returned unchanged. ToString renders the entity
 * name with the remaining amount and the estimate for display.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    using SpbmStorageType = EvteTo.VimAutomation.Storage.Types.V1.Spbm;
    internal class VsanResyncingComponentImpl : VsanResyncingComponentInterop, StorageType.VsanResyncingComponent
    {
        private readonly Cluster _cluster;
        private readonly VIObject _entity;
        private readonly StorageType.VsanDisk _vsanDisk;
        private readonly SpbmStorageType.SpbmStoragePolicy _storagePolicy;
        private readonly decimal? _leftToResyncGB;
        private readonly long? _etaToSyncMinutes;
        private readonly string _vsanUuid;

        /// <summary>
        /// Nothing is checked. leftToResyncGB and etaToSyncMinutes may be null when no figure is
        /// known, and they stay null.
        /// </summary>
        internal VsanResyncingComponentImpl(Cluster cluster, VIObject entity, StorageType.VsanDisk vsanDisk, SpbmStorageType.SpbmStoragePolicy storagePolicy, decimal? leftToResyncGB, long? etaToSyncMinutes, string vsanUuid)
        {
            _cluster = cluster;
            _entity = entity;
            _vsanDisk = vsanDisk;
            _storagePolicy = storagePolicy;
            _leftToResyncGB = leftToResyncGB;
            _etaToSyncMinutes = etaToSyncMinutes;
            _vsanUuid = vsanUuid;
        }

        public Cluster Cluster
        {
            get { return _cluster; }
        }

        public VIObject Entity
        {
            get { return _entity; }
        }

        public StorageType.VsanDisk Disk
        {
            get { return _vsanDisk; }
        }

        public SpbmStorageType.SpbmStoragePolicy StoragePolicy
        {
            get { return _storagePolicy; }
        }

        public decimal? LeftToResyncGB
        {
            get { return _leftToResyncGB; }
        }

        public long? EtaToSyncMinutes
        {
            get { return _etaToSyncMinutes; }
        }
        public string VsanUuid
        {
            get { return _vsanUuid; }
        }

        public override string ToString()
        {
            // For entity "vm1" with 12.5 GB and 30 minutes this gives "Entity vm1: Left to resync
            // = 12.5 GB, ETA = 30 minutes". A null figure prints as nothing, as in "=  GB". The
            // decimal follows the current culture, so it may show as "12,5". A null entity throws
            // NullReferenceException here.
            return string.Format("Entity {0}: Left to resync = {1} GB, ETA = {2} minutes", _entity.Name, _leftToResyncGB, _etaToSyncMinutes);
        }
    }
}
