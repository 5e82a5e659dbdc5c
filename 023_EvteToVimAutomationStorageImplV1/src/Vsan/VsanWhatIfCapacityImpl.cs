/*
 * Immutable record of one what-if capacity entry for a vSAN cluster: the SPBM storage policy it
 * applies to, and the total and free capacity in GB under that policy. VsanSpaceUsageImpl holds an
 * array of such entries.
 */
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanWhatIfCapacityImpl : Interop.V1.Vsan.VsanWhatIfCapacityInterop,
    Types.V1.Vsan.VsanWhatIfCapacity
  {
    private readonly Types.V1.Spbm.SpbmStoragePolicy _storagePolicy;
    private readonly Nullable<bool> _isSatisfiable;
    private readonly Nullable<decimal> _totalWhatIfCapacityGB;
    private readonly Nullable<decimal> _freeWhatIfCapacityGB;

    public VsanWhatIfCapacityImpl(
      Types.V1.Spbm.SpbmStoragePolicy storagePolicy,
      Nullable<bool> isSatisfiable,
      Nullable<decimal> totalWhatIfCapacityGB,
      Nullable<decimal> freeWhatIfCapacityGB
      )
    {
      // Every value is stored as given, so null capacities stay null instead of becoming zero.
      _storagePolicy = storagePolicy;
      _isSatisfiable = isSatisfiable;
      _totalWhatIfCapacityGB = totalWhatIfCapacityGB;
      _freeWhatIfCapacityGB = freeWhatIfCapacityGB;
    }

    public Types.V1.Spbm.SpbmStoragePolicy StoragePolicy
    {
      get { return _storagePolicy; }
    }

    public Nullable<decimal> TotalWhatIfCapacityGB
    {
      get { return _totalWhatIfCapacityGB; }
    }

    public Nullable<decimal> FreeWhatIfCapacityGB
    {
      get { return _freeWhatIfCapacityGB; }
    }
  }
}
