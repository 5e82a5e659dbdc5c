/*
 * Holds one host's capacity and component counts before and after an operation, all nullable and
 * stored as given. Properties have private setters and are filled only by the constructor. Nothing
 * here computes the change between the pre and post values; callers must do that themselves and
 * must handle null.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanHostResourceCheckResultImpl : VsanHostResourceCheckResultInterop, StorageType.VsanHostResourceCheckResult
    {
        /// <summary>
        /// The parameter order differs from the property order: post used capacity comes before the
        /// two counts, and the post count comes before the pre count. Both pairs share a type, so a
        /// swapped argument compiles but reports the wrong figure.
        /// </summary>
        public VsanHostResourceCheckResultImpl(decimal? preOperationTotalCapacityGB, decimal? preOperationUsedCapacityGB, 
            decimal? postOperationTotalCapacityGB, decimal? postOperationUsedCapacityGB, 
            long? numPostComponent, long? numPreComponent, VMHost host)
        {
            PreOperationTotalCapacityGB = preOperationTotalCapacityGB;
            PreOperationUsedCapacityGB = preOperationUsedCapacityGB;
            PostOperationTotalCapacityGB = postOperationTotalCapacityGB;
            NumPostComponent = numPostComponent;
            NumPreComponent = numPreComponent;
            PostOperationUsedCapacityGB = postOperationUsedCapacityGB;
            VMHost = host;
        }

        public decimal? PreOperationTotalCapacityGB
        {
            get;
            private set;
        }

        public decimal? PreOperationUsedCapacityGB
        {
            get;
            private set;
        }

        public decimal? PostOperationTotalCapacityGB
        {
            get;
            private set;
        }

        public long? NumPostComponent
        {
            get;
            private set;
        }

        public long? NumPreComponent
        {
            get;
            private set;
        }

        public decimal? PostOperationUsedCapacityGB
        {
            get;
            private set;
        }

        public VMHost VMHost
        {
            get;
            private set;
        }
    }
}
