/*
 * Holds a read-only evacuation plan for one entity. It records the migration mode, how much data
 * would have to sync and how much extra space is needed, the failure flag, the lists of
 * inaccessible and non-compliant object uuids, the result status, and the total and free capacity.
 * Every value comes in through the internal constructor and is returned unchanged, with no
 * arithmetic between the capacity figures. The nullable numbers and flags pass null straight
 * through.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{

    internal class VsanEvacuationPlanImpl : VsanEvacuationPlanInterop, StorageType.VsanEvacuationPlan
    {
        private readonly VIObjectCore _entity;
        private readonly VsanDataMigrationMode _evacuationType;
        private readonly decimal? _dataTosyncGB;
        private readonly decimal? _extraSpaceNeededGB;
        private readonly bool? _failedDueToInaccessibleObject;
        /// <summary>
        /// Both uuid arrays are stored by reference, so a caller that fills or edits them after
        /// construction changes what the getters return.
        /// </summary>
        private readonly string[] _inaccessibleObjectUuid;
        private readonly string[] _nonCompliantObjectUuid;
        private readonly bool? _entityResultStatus;
        private readonly decimal? _totalCapacityGB;
        private readonly decimal? _freeCapacityGB;

        /// <summary>
        /// The parameter order must match exactly. Several neighbours share a type: the two GB
        /// amounts, the last two capacity figures and the two uuid arrays. Swapping any pair still
        /// compiles but reports the wrong figure.
        /// </summary>
        internal VsanEvacuationPlanImpl(VIObjectCore entity, VsanDataMigrationMode evacuationType, decimal? dataTosyncGB, decimal? extraSpaceNeededGB, bool? failedDueToInaccessibleObject, string[] inaccessibleObjectUuid, string[] nonCompliantObjectUuid, bool? entityResultStatus, decimal? totalCapacityGB, decimal? freeCapacityGB)
        {
            _entity = entity;
            _evacuationType = evacuationType;
            _dataTosyncGB = dataTosyncGB;
            _extraSpaceNeededGB = extraSpaceNeededGB;
            _failedDueToInaccessibleObject = failedDueToInaccessibleObject;
            _inaccessibleObjectUuid = inaccessibleObjectUuid;
            _nonCompliantObjectUuid = nonCompliantObjectUuid;
            _entityResultStatus = entityResultStatus;
            _totalCapacityGB = totalCapacityGB;
            _freeCapacityGB = freeCapacityGB;
        }

        public VIObjectCore Entity
        {
            get { return _entity; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so EvacuationMode is reachable only
        /// through a StorageType.VsanEvacuationPlan reference, not through a VsanEvacuationPlanImpl
        /// variable.
        /// </summary>
        VsanDataMigrationMode StorageType.VsanEvacuationPlan.EvacuationMode
        {
            get { return _evacuationType; }
        }

        public decimal? DataToSyncGB
        {
            get { return _dataTosyncGB; }
        }

        public decimal? ExtraSpaceNeededGB
        {
            get { return _extraSpaceNeededGB; }
        }

        public bool? FailedDueToInaccessibleObject
        {
            get { return _failedDueToInaccessibleObject; }
        }

        public string[] InaccessibleObjectUuid
        {
            get { return _inaccessibleObjectUuid; }
        }

        public string[] NonCompliantObjectUuid
        {
            get { return _nonCompliantObjectUuid; }
        }

        /// <summary>
        /// Returns the value passed as entityResultStatus. A null result means no status was
        /// supplied, not that evacuation failed.
        /// </summary>
        public bool? EvacuationSuccess
        {
            get { return _entityResultStatus; }
        }

        public decimal? TotalCapacityGB
        {
            get { return _totalCapacityGB; }
        }

        public decimal? FreeCapacityGB
        {
            get { return _freeCapacityGB; }
        }

    }
}
