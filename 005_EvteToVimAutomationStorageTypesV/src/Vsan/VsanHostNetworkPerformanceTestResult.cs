/*
 * Network test result for one host: bandwidth, bytes sent, datagram loss, jitter, multicast flag
 * and status.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHostNetworkPerformanceTestResult
    {
        VMHost Host
        {
            get;
        }

        /// <summary>
        /// Bandwidth and TotalBytes are plain longs; the datagram and jitter figures are nullable.
        /// </summary>
        long BandwidthBytesPerSecond
        {
            get;
        }

        bool IsClientInMulticast
        {
            get;
        }

        System.Nullable<double> JitterMilliseconds
        {
            get;
        }

        /// <summary>
        /// Loss is given both as a percentage and as a datagram count, alongside SentDatagrams.
        /// </summary>
        System.Nullable<long> LossPercentage
        {
            get;
        }

        System.Nullable<long> LossDatagrams
        {
            get;
        }

        System.Nullable<long> SentDatagrams
        {
            get;
        }

        string Status
        {
            get;
        }

        long TotalBytes
        {
            get;
        }

    }
}
