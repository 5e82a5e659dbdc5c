/*
 * Holds one disk's balance figures as a fixed record. The constructor takes the disk and five long
 * values, and each getter returns its value unchanged, so the code that builds the object does all
 * the work of producing these numbers.
 */
using PublicDiskBalanceResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanDiskBalanceResult;
using InteropDiskBalanceResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanDiskBalanceResultInterop;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanDiskBalanceResultImpl : 
        InteropDiskBalanceResult,
        PublicDiskBalanceResult
    {
        /// <summary>
        /// The fields are not marked readonly, but only the constructor assigns them, so an
        /// instance keeps the values it was built with.
        /// </summary>
        private VsanDisk _disk;
        private long _dataToMoveBytes;
        private long _usagePercentage;
        private long _usageAboveThreshold;
        private long _variance;
        private long _varianceThreshold;

        /// <summary>
        /// Arguments are stored in order with no range or sign check, so a null disk or a negative
        /// usage or variance passes straight through to the getters.
        /// </summary>
        public VsanDiskBalanceResultImpl(VsanDisk disk, long dataToMoveBytes, long usagePercentage, long usageAboveThreshold, long variance, long varianceThreshold)
        {
            _disk = disk;
            _dataToMoveBytes = dataToMoveBytes;
            _usagePercentage = usagePercentage;
            _usageAboveThreshold = usageAboveThreshold;
            _variance = variance;
            _varianceThreshold = varianceThreshold;
        }

        #region VsanDiskBalanceResult Members

        public VsanDisk Disk
        {
            get
            {
                return _disk;
            }
        }

        public long DataToMoveBytes
        {
            get
            {
                return _dataToMoveBytes;
            }
        }

        public long UsagePercentage
        {
            get
            {
                return _usagePercentage;
            }
        }

        public long UsageAboveThreshold
        {
            get
            {
                return _usageAboveThreshold;
            }
        }

        public long Variance
        {
            get
            {
                return _variance;
            }
        }
        public long VarianceThreshold
        {
            get
            {
                return _varianceThreshold;
            }
        }

        #endregion
    }
}
