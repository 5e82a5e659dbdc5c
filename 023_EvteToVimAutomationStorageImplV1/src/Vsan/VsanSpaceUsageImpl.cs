/*
 * Immutable snapshot of a vSAN cluster's space usage in GB: total capacity, free space, a
 * breakdown of usage and overheads, reservations, transient space, an efficiency ratio, warning
 * and error thresholds, and per-policy what-if capacities. The internal constructor copies each
 * argument into a readonly field, and every property returns its field, so the object exposes
 * exactly what the caller computed. VsanSpaceUsageExtendedImpl derives from it to add ESA dedup
 * figures.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanSpaceUsageImpl : Interop.V1.Vsan.VsanSpaceUsageInterop,
    Types.V1.Vsan.VsanSpaceUsage
  {
    private readonly Cluster _cluster;
    private readonly decimal _totalCapacity;
    private readonly decimal? _freeCapacity;
    private readonly decimal? _virtualDiskUsage;
    private readonly decimal? _vmHomeUsage;
    private readonly decimal? _fileSystemOverhead;
    private readonly decimal? _checksumOverhead;
    private readonly decimal? _primaryVMData;
    private readonly decimal? _vsanOverhead;
    private readonly decimal? _iscsiTargetUsage;
    private readonly decimal? _iscsiLunUsage;
    private readonly decimal? _vsanOperationReservation;
    private readonly decimal? _transientSpace;
    private readonly decimal? _physicalTransientSpace;
    private readonly decimal? _hostRebuildReservation;
    private readonly decimal? _esaObjectOverhead;
    private readonly decimal? _spaceEfficiencyRatio;
    private readonly decimal? _warningCapacityThreshold;
    private readonly decimal? _errorCapacityThreshold;
    private readonly Types.V1.Vsan.VsanWhatIfCapacity[] _vsanWhatIfCapacities;

    /// <summary>
    /// Only totalCapacity is a plain decimal, so CapacityGB always has a value; every other figure
    /// is nullable and stays null when passed null. Nothing here checks one figure against another
    /// or derives one from another, so FreeSpaceGB is not guaranteed to be at most CapacityGB.
    /// </summary>
    internal VsanSpaceUsageImpl(Cluster cluster, decimal totalCapacity,
      decimal? freeCapacity, decimal? virtualDiskUsage, decimal? vmHomeUsage, decimal? fileSystemOverhead,
      decimal? checksumOverhead, decimal? primaryVMData, decimal? vsanOverhead, decimal? iscsiTargetUsage,
      decimal? iscsiLunUsage, decimal? vsanOperationReservation, decimal? transientSpace,
      decimal? physicalTransientSpace, decimal? hostRebuildReservation, decimal? esaObjectOverhead,
      decimal? spaceEfficiencyRatio, decimal? warningCapacityThreshold, decimal? errorCapacityThreshold,
      Types.V1.Vsan.VsanWhatIfCapacity[] vsanWhatIfCapacities)
    {
      _cluster = cluster;
      _totalCapacity = totalCapacity;
      _freeCapacity = freeCapacity;
      _virtualDiskUsage = virtualDiskUsage;
      _vmHomeUsage = vmHomeUsage;
      _fileSystemOverhead = fileSystemOverhead;
      _checksumOverhead = checksumOverhead;
      _primaryVMData = primaryVMData;
      _vsanOverhead = vsanOverhead;
      _iscsiTargetUsage = iscsiTargetUsage;
      _iscsiLunUsage = iscsiLunUsage;
      _vsanOperationReservation = vsanOperationReservation;
      _transientSpace = transientSpace;
      _physicalTransientSpace = physicalTransientSpace;
      _hostRebuildReservation = hostRebuildReservation;
      _esaObjectOverhead = esaObjectOverhead;
      _spaceEfficiencyRatio = spaceEfficiencyRatio;
      _warningCapacityThreshold = warningCapacityThreshold;
      _errorCapacityThreshold = errorCapacityThreshold;
      // The array reference is stored as given, not copied. Later changes the caller makes to its
      // elements therefore show through VsanWhatIfCapacity, and a null array stays null.
      _vsanWhatIfCapacities = vsanWhatIfCapacities;
    }

    public Cluster Cluster
    {
      get { return _cluster; }
    }

    /// <summary>
    /// CapacityGB returns the totalCapacity argument and FreeSpaceGB the freeCapacity one. Property
    /// and field names differ, so match them through the constructor assignments when adding a
    /// figure.
    /// </summary>
    public decimal CapacityGB
    {
      get { return _totalCapacity; }
    }

    public decimal? FreeSpaceGB
    {
      get { return _freeCapacity; }
    }

    public decimal? VirtualDiskUsageGB
    {
      get { return _virtualDiskUsage; }
    }

    public decimal? VMHomeUsageGB
    {
      get { return _vmHomeUsage; }
    }

    public decimal? FileSystemOverheadGB
    {
      get { return _fileSystemOverhead; }
    }

    public decimal? ChecksumOverheadGB
    {
      get { return _checksumOverhead; }
    }

    public decimal? PrimaryVMDataGB
    {
      get { return _primaryVMData; }
    }

    public decimal? VsanOverheadGB
    {
      get { return _vsanOverhead; }
    }

    public decimal? IscsiTargetUsageGB
    {
      get { return _iscsiTargetUsage; }
    }

    public decimal? IscsiLunUsedGB
    {
      get { return _iscsiLunUsage; }
    }

    public decimal? VsanOperationResrvationGB
    {
      get { return _vsanOperationReservation; }
    }

    public decimal? TransientSpaceGB
    {
      get { return _transientSpace; }
    }

    public decimal? PhysicalTransientSpaceGB
    {
      get { return _physicalTransientSpace; }
    }

    public decimal? HostRebuildReservationGB
    {
      get { return _hostRebuildReservation; }
    }

    public decimal? EsaObjectOverheadGB
    {
      get { return _esaObjectOverhead; }
    }

    public decimal? SpaceEfficiencyRatio
    {
      get { return _spaceEfficiencyRatio; }
    }

    public decimal? WarningCapacityThresholdGB
    {
      get { return _warningCapacityThreshold; }
    }

    public decimal? ErrorCapacityThresholdGB
    {
      get { return _errorCapacityThreshold; }
    }

    public Types.V1.Vsan.VsanWhatIfCapacity[] VsanWhatIfCapacity
    {
      get { return _vsanWhatIfCapacities; }
    }

    public override string ToString()
    {
      // Requires a non-null cluster because it reads _cluster.Name. A null FreeSpaceGB formats as
      // empty text. With cluster C1, free 120.5 and total 500, the result is "Cluster C1: Free =
      // 120.5 GB, Total = 500 GB"; with no free figure, that part reads "Free =  GB".
      return String.Format("Cluster {0}: Free = {1} GB, Total = {2} GB", _cluster.Name, FreeSpaceGB, CapacityGB);
    }
  }
}
