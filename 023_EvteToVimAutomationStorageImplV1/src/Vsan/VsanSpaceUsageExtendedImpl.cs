/*
 * Extends the vSAN space usage snapshot with three ESA dedup figures: the global dedup ratio, the
 * data shared by dedup in GB, and the dedup overhead in GB. Every base figure goes unchanged to
 * VsanSpaceUsageImpl, so the inherited properties and ToString behave as they do there. The extra
 * values are read-only after construction.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanSpaceUsageExtendedImpl : VsanSpaceUsageImpl
  {
    private readonly Nullable<decimal> _eSAGlobalDedupRatio;
    private readonly Nullable<decimal> _sharedDataByESADedupGB;
    private readonly Nullable<decimal> _overheadByESADedupGB;

    /// <summary>
    /// The first twenty arguments must keep the exact order of the base constructor, because most
    /// are decimal? and a swap would compile yet mislabel values. The base constructor runs first,
    /// and the last three arguments are stored after it.
    /// </summary>
    internal VsanSpaceUsageExtendedImpl(Cluster cluster, decimal totalCapacity,
      decimal? freeCapacity, decimal? virtualDiskUsage, decimal? vmHomeUsage, decimal? fileSystemOverhead,
      decimal? checksumOverhead, decimal? primaryVMData, decimal? vsanOverhead, decimal? iscsiTargetUsage,
      decimal? iscsiLunUsage, decimal? vsanOperationReservation, decimal? transientSpace,
      decimal? physicalTransientSpace, decimal? hostRebuildReservation, decimal? esaObjectOverhead,
      decimal? spaceEfficiencyRatio, decimal? warningCapacityThreshold, decimal? errorCapacityThreshold,
      Types.V1.Vsan.VsanWhatIfCapacity[] vsanWhatIfCapacities,
      decimal? eSAGlobalDedupRatio,
      decimal? sharedDataByESADedupGB,
      decimal? overheadByESADedupGB) :
        base(cluster, totalCapacity, freeCapacity, virtualDiskUsage, vmHomeUsage, fileSystemOverhead,
          checksumOverhead, primaryVMData, vsanOverhead, iscsiTargetUsage, iscsiLunUsage,
          vsanOperationReservation, transientSpace, physicalTransientSpace, hostRebuildReservation, esaObjectOverhead,
          spaceEfficiencyRatio, warningCapacityThreshold, errorCapacityThreshold, vsanWhatIfCapacities)
    {
      _eSAGlobalDedupRatio = eSAGlobalDedupRatio;
      _sharedDataByESADedupGB = sharedDataByESADedupGB;
      _overheadByESADedupGB = overheadByESADedupGB;
    }

    public decimal? ESAGlobalDedupRatio
    {
      get { return _eSAGlobalDedupRatio; }
    }

    public decimal? SharedDataByESADedupGB
    {
      get { return _sharedDataByESADedupGB; }
    }

    public decimal? OverheadByESADedupGB
    {
      get { return _overheadByESADedupGB; }
    }
  }
}
