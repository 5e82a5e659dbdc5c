/*
 * Fixed time windows, Last5Minutes at 0 to LastWeek at 5.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum VsanPredefinedTimeRange
    {
      Last5Minutes,
      Last15Minutes,
      Last30Minutes,
      LastHour,
      Last24Hours,
      LastWeek,
    }
}
