/*
 * Holds the outcome of one host failure simulation. It has three health strings, a host failure
 * count, total and used capacity as decimals named in GB, component totals, and read cache
 * reservation and size named in bytes. Every value is non-nullable and fixed by the constructor.
 * The getters return the values unchanged for both the interop and the public interface, and no
 * figure is derived here.
 */
using PublicVsanHostFailureSimulationResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanHostFailureSimulationLimitResult;
using InteropVsanHostFailureSimulationResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanHostFailureSimulationLimitResultInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanHostFailureSimulationLimitResultImpl : 
        InteropVsanHostFailureSimulationResult,
        PublicVsanHostFailureSimulationResult
    {
        private readonly string _componentLimitHealth;
        private readonly string _diskFreeSpaceHealth;
        /// <summary>
        /// All numeric fields are non-nullable, so a caller without a figure must pass some value,
        /// such as zero. Readers cannot tell that zero apart from a real zero.
        /// </summary>
        private readonly long _numHostFailures;
        private readonly string _readCacheFreeReservationHealth;
        /// <summary>
        /// Capacity is a decimal named in gigabytes, while the read cache figures are longs named
        /// in bytes. Compare like with like, for example used capacity against total capacity,
        /// since both are in GB.
        /// </summary>
        private readonly decimal _totalCapacityGB;
        private readonly long _totalComponents;
        private readonly long _totalReadCacheReservationBytes;
        private readonly long _totalReadCacheSizeBytes;
        private readonly decimal _totalUsedCapacityGB;
        private readonly long _numUsedComponents;

        /// <summary>
        /// The parameters rcFreeReservationHealth and usedComponents feed
        /// ReadCacheFreeReservationHealth and NumUsedComponents. Callers must keep to this argument
        /// order, because several neighbouring parameters are long and a swap between them would
        /// still compile.
        /// </summary>
        public VsanHostFailureSimulationLimitResultImpl(
            string componentLimitHealth,
            string diskFreeSpaceHealth,
            long numHostFailures,            
            string rcFreeReservationHealth,
            decimal totalCapacityGB,
            long totalComponents,
            long totalReadCacheReservationBytes,
            long totalReadCacheSizeBytes,
            decimal totalUsedCapacityGB,
            long usedComponents)
        {
            _componentLimitHealth = componentLimitHealth;
            _diskFreeSpaceHealth = diskFreeSpaceHealth;
            _numHostFailures = numHostFailures;
            _readCacheFreeReservationHealth = rcFreeReservationHealth;
            _totalCapacityGB = totalCapacityGB;
            _totalComponents = totalComponents;
            _totalReadCacheReservationBytes = totalReadCacheReservationBytes;
            _totalReadCacheSizeBytes = totalReadCacheSizeBytes;
            _totalUsedCapacityGB = totalUsedCapacityGB;
            _numUsedComponents = usedComponents;
        }

        #region PublicVsanHostFailureSimulationResult Members

        public string ComponentLimitHealth
        {
            get
            {
                return _componentLimitHealth;
            }
        }

        public string DiskFreeSpaceHealth
        {
            get
            {
                return _diskFreeSpaceHealth;
            }
        }

        /// <summary>
        /// The failure count is returned exactly as passed, with no range enforced, so zero or
        /// negative values pass through.
        /// </summary>
        public long NumHostFailures
        {
            get
            {
                return _numHostFailures;
            }
        }
        
        public string ReadCacheFreeReservationHealth
        {
            get 
            {
                return _readCacheFreeReservationHealth;
            }
        }

        public decimal TotalCapacityGB
        {
            get
            {
                return _totalCapacityGB;
            }
        }

        public long TotalComponents
        {
            get
            {
                return _totalComponents;
            }
        }

        public long TotalReadCacheReservationBytes
        {
            get 
            {
                return _totalReadCacheReservationBytes;
            }
        }

        public long TotalReadCacheSizeBytes
        {
            get
            {
                return _totalReadCacheSizeBytes;
            }
        }

        public decimal TotalUsedCapacityGB
        {
            get
            {
                return _totalUsedCapacityGB;
            }
        }

        public long NumUsedComponents
        {
            get
            {
                return _numUsedComponents;
            }
        }
        #endregion
    }
}
