/*
 * Per-disk balance figures: bytes to move, usage percentage, usage above threshold, and variance
 * against its threshold. All are non-nullable longs.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanDiskBalanceResult
    {
        VsanDisk Disk
        {
            get;
        }

        /// <summary>
        /// Bytes, while the other values are percentages or variances.
        /// </summary>
        long DataToMoveBytes
        {
            get;
        }

        long UsagePercentage
        {
            get;
        }

        long UsageAboveThreshold
        {
            get;
        }

        long Variance
        {
            get;
        }

        long VarianceThreshold
        {
            get;
        }

    }
}
