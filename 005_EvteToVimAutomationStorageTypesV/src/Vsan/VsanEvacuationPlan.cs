/*
 * Read-only result of an evacuation check: the entity, mode, data to sync, extra space needed,
 * blocking object UUIDs, success flag and capacity.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanEvacuationPlan
    {
        VIObjectCore Entity
        {
            get;
        }

        /// <summary>
        /// VsanDataMigrationMode comes from the ViCore.Types.V1.Vsan namespace imported above.
        /// </summary>
        VsanDataMigrationMode EvacuationMode
        {
            get;
        }

        System.Nullable<decimal> DataToSyncGB
        {
            get;
        }

        System.Nullable<decimal> ExtraSpaceNeededGB
        {
            get;
        }

        System.Nullable<bool> FailedDueToInaccessibleObject
        {
            get;
        }

        /// <summary>
        /// Inaccessible and non-compliant objects are given as UUID strings, not as VsanObject.
        /// </summary>
        string[] InaccessibleObjectUuid
        {
            get;
        }

        string[] NonCompliantObjectUuid
        {
            get;
        }

        System.Nullable<bool> EvacuationSuccess
        {
            get;
        }

        System.Nullable<decimal> TotalCapacityGB
        {
            get;
        }

        System.Nullable<decimal> FreeCapacityGB
        {
            get;
        }

    }
}
