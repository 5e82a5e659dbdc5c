/*
 * Snapshot of the wipe status of one disk, identified by canonical name on a host. It holds
 * eligibility and the reason when ineligible, the estimated time, percent complete, state, and
 * start and completion times. The constructor fixes all values and converts both timestamps to
 * local time.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanWipeDiskStatusImpl : Storage.Interop.V1.Vsan.VsanWipeDiskStatusInterop,
    Types.V1.Vsan.VsanWipeDiskStatus
  {
    public VsanWipeDiskStatusImpl(String canonicalName,
      VMHost vmHost, String eligible, Nullable<long> estimatedTimeInSeconds, String ineligibleReason,
      Nullable<int> percentageComplete, Nullable<System.DateTime> wipeCompleteTime,
      Nullable<System.DateTime> wipeStartTime, String wipeState)
    {
      CanonicalName = canonicalName;
      VMHost = vmHost;
      Eligible = eligible;
      EstimatedTimeInSeconds = estimatedTimeInSeconds;
      IneligibleReason = ineligibleReason;
      PercentageComplete = percentageComplete;
      WipeCompleteTime = wipeCompleteTime;
      WipeStartTime = wipeStartTime;
      WipeState = wipeState;

      // The times are converted after assignment and only when present. ToLocalTime treats a
      // DateTime of unspecified kind as UTC, so a value already in local time must carry
      // DateTimeKind.Local to stay unchanged.
      if (WipeStartTime.HasValue)
      {
        WipeStartTime = WipeStartTime.Value.ToLocalTime();
      }
      if (WipeCompleteTime.HasValue)
      {
        WipeCompleteTime = WipeCompleteTime.Value.ToLocalTime();
      }
    }

    public String CanonicalName { get; private set; }

    public VMHost VMHost { get; private set; }

    public String Eligible { get; private set; }

    public Nullable<long> EstimatedTimeInSeconds { get; private set; }

    public String IneligibleReason { get; private set; }

    public Nullable<int> PercentageComplete { get; private set; }

    public Nullable<System.DateTime> WipeCompleteTime { get; private set; }

    public Nullable<System.DateTime> WipeStartTime { get; private set; }

    public String WipeState { get; private set; }
  }
}
