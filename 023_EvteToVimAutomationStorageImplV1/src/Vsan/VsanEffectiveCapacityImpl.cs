/*
 * Holds the effective capacity figures for one vSAN cluster as a single immutable snapshot. The
 * internal constructor takes every figure positionally and stores it in a readonly field, and each
 * property returns that field unchanged, so no value is computed or checked here. Nullable types
 * let any figure be absent. ToString gives a one-line summary of the total and free usable
 * capacity.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using VsanType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using VICoreType = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   /// <summary>
   /// Nothing here checks the values against each other. For example, free usable is not checked to
   /// be at most total usable, and a ratio is not checked to be positive, so the caller must supply
   /// consistent figures.
   /// </summary>
   internal class VsanEffectiveCapacityImpl : VsanEffectiveCapacityInterop
   {
      /// <summary>
      /// ToString reads this cluster's Name, so a null cluster makes ToString throw
      /// NullReferenceException, while the Cluster property just returns null.
      /// </summary>
      private readonly Cluster _cluster;

      /// <summary>
      /// The overall usable capacity pair, the only two values that ToString shows.
      /// </summary>
      private readonly decimal? _totalUsableGB;
      private readonly decimal? _freeUsableGB;

      /// <summary>
      /// Usage, reservation and provisioning figures come first, followed by the ratio values from
      /// overProvisionRatio to snapshotSavingRatio. All are passed through exactly as supplied.
      /// </summary>
      private readonly decimal? _usedGB;
      private readonly decimal? _writtenGB;
      private readonly decimal? _overReservedGB;
      private readonly decimal? _totalProvisionGB;
      private readonly decimal? _overProvisionRatio;
      private readonly decimal? _dataReductionRatio;
      private readonly decimal? _globalDedupEnabledRatio;
      private readonly decimal? _compressionRatio;
      private readonly decimal? _thinProvisionRatio;
      private readonly decimal? _snapshotSavingRatio;

      /// <summary>
      /// Capacity broken down by kind of object, each in GB as received.
      /// </summary>
      private readonly decimal? _virtualDiskGB;
      private readonly decimal? _vmHomeGB;
      private readonly decimal? _iscsiGB;
      private readonly decimal? _statsDbGB;
      private readonly decimal? _traceObjectGB;
      private readonly decimal? _aggregatedSystemObjectsGB;
      
      /// <summary>
      /// The snapshot count is the only integer figure. The two snapshot GB values that follow are
      /// decimals like the rest.
      /// </summary>
      private readonly int? _snapshotCount;
      private readonly decimal? _actualSnapshotUsedGB;
      private readonly decimal? _fullyInflatedSnapshotUsedGB;

      /// <summary>
      /// Twenty-one nullable figures follow the cluster, many of the same type, so a caller that
      /// swaps two adjacent arguments of the same type still compiles. The argument order must
      /// match the field each value belongs to.
      /// </summary>
      internal VsanEffectiveCapacityImpl(Cluster cluster,
                                       decimal? totalUsableGB,
                                       decimal? freeUsableGB,
                                       decimal? usedGB,
                                       decimal? writtenGB,
                                       decimal? overReservedGB,
                                       decimal? totalProvisionGB,
                                       decimal? overProvisionRatio,
                                       decimal? dataReductionRatio,
                                       decimal? globalDedupEnabledRatio,
                                       decimal? compressionRatio,
                                       decimal? thinProvisionRatio,
                                       decimal? snapshotSavingRatio,
                                       decimal? virtualDiskGB,
                                       decimal? vmHomeGB,
                                       decimal? iscsiGB,
                                       decimal? statsDbGB,
                                       decimal? traceObjectGB,
                                       decimal? aggregatedSystemObjectsGB,
                                       int? snapshotCount,
                                       decimal? actualSnapshotUsedGB,
                                       decimal? fullyInflatedSnapshotUsedGB)
      {
         _cluster = cluster;
         _totalUsableGB = totalUsableGB;
         _freeUsableGB = freeUsableGB;
         _usedGB = usedGB;
         _writtenGB = writtenGB;
         _overReservedGB = overReservedGB;
         _totalProvisionGB = totalProvisionGB;
         _overProvisionRatio = overProvisionRatio;
         _dataReductionRatio = dataReductionRatio;
         _globalDedupEnabledRatio = globalDedupEnabledRatio;
         _compressionRatio = compressionRatio;
         _thinProvisionRatio = thinProvisionRatio;
         _snapshotSavingRatio = snapshotSavingRatio;
         _virtualDiskGB = virtualDiskGB;
         _vmHomeGB = vmHomeGB;
         _iscsiGB = iscsiGB;
         _statsDbGB = statsDbGB;
         _traceObjectGB = traceObjectGB;
         _aggregatedSystemObjectsGB = aggregatedSystemObjectsGB;
         _snapshotCount = snapshotCount;
         _actualSnapshotUsedGB = actualSnapshotUsedGB;
         _fullyInflatedSnapshotUsedGB = fullyInflatedSnapshotUsedGB;
      }

      public Cluster Cluster { get { return _cluster; } }

      public decimal? TotalUsableGB { get { return _totalUsableGB; } }

      public decimal? FreeUsableGB { get { return _freeUsableGB; } }

      public decimal? UsedGB { get { return _usedGB; } }

      public decimal? WrittenGB { get { return _writtenGB; } }

      public decimal? OverReservedGB { get { return _overReservedGB; } }

      public decimal? TotalProvisionGB { get { return _totalProvisionGB; } }

      public decimal? OverProvisionRatio { get { return _overProvisionRatio; } }

      public decimal? DataReductionRatio { get { return _dataReductionRatio; } }

      public decimal? GlobalDedupEnabledRatio { get { return _globalDedupEnabledRatio; } }

      public decimal? CompressionRatio { get { return _compressionRatio; } }

      public decimal? ThinProvisionRatio { get { return _thinProvisionRatio; } }

      public decimal? SnapshotSavingRatio { get { return _snapshotSavingRatio; } }

      public decimal? VirtualDiskGB { get { return _virtualDiskGB; } }

      public decimal? VMHomeGB { get { return _vmHomeGB; } }

      public decimal? IscsiGB { get { return _iscsiGB; } }

      public decimal? StatsDbGB { get { return _statsDbGB; } }

      public decimal? TraceObjectGB { get { return _traceObjectGB; } }

      public decimal? AggregatedSystemObjectsGB { get { return _aggregatedSystemObjectsGB; } }

      /// <summary>
      /// A null count means the figure was not supplied. It is passed through and not turned into
      /// 0.
      /// </summary>
      public int? SnapshotCount { get { return _snapshotCount; } }

      public decimal? ActualSnapshotUsedGB { get { return _actualSnapshotUsedGB; } }

      public decimal? FullyInflatedSnapshotUsedGB { get { return _fullyInflatedSnapshotUsedGB; } }


      /// <summary>
      /// A null figure is formatted as an empty string, and decimals use the current culture. For
      /// example, cluster "C1" with total 100.5 and free null gives "Cluster C1: Total Usable =
      /// 100.5 GB, Free Usable =  GB".
      /// </summary>
      public override string ToString()
      {
         return string.Format("Cluster {0}: Total Usable = {1} GB, Free Usable = {2} GB", _cluster.Name, TotalUsableGB,
                              FreeUsableGB);
      }
   }
}
